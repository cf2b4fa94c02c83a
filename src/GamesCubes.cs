/*
 * Holds the state of one board cube: a GameObject, a status, per-face flags and X/Y values for six
 * faces, and integer weights that callers set, from which combined X and O scores are derived.
 */
using UnityEngine;

public class GamesCubes{
	public GameObject Cube;
	public GameCubeStatus Status;
	public bool []isFace;
	public int []X;
	public int []Y;
	private int mFacesCount = 6;
	// Use this for initialization
	public GamesCubes () {
		// Each constructor call creates a new empty GameObject in the active scene, and the cube
		// starts Available with every face cleared.
		Cube = new GameObject ();
		isFace = new bool[mFacesCount];
		X = new int[mFacesCount];
		Y = new int[mFacesCount];
		for (int i=0; i<mFacesCount; i++) {
			isFace[i]=false;
			X[i]=0;
			Y[i]=0;
		}
		Status = GameCubeStatus.Available; 
	}

	public int PositionWeight {get;set;}

	public int XNearbyWeight {get;set;}
	public int XSecondLevel{get;set;}

	public int ONearbyWeight {get;set;}
	public int OSecondLevel{get;set;}
	
	public int NSecondLevel{get;set;}
	public int NNearbyWeight {get;set;}

	public int USecondLevel{get;set;}
	public int UNearbyWeight {get;set;}

	public int XScoreWeight {get;set;}
	public int OScoreWeight{get;set;}
	public int AScoreWeight{get;set;}
	public int UScoreWeight{get;set;}
	
	/// <summary>
	/// Equal-weight sum, e.g. 4+3+2=9.
	/// </summary>
	public int XWeight {
		get{
			return this.PositionWeight +this.XNearbyWeight +this.XSecondLevel;
		}
	}

	public int OWeight {
		get{
			return this.PositionWeight + this.ONearbyWeight +this.OSecondLevel;
		}
	}

	public int OWeightwithScore {
		get{
			// N and position terms count half and the cast truncates, e.g. 10+4+1.5+2+2.5+0.5=20.5
			// gives 20.
			return (int)(OScoreWeight + ONearbyWeight + 0.5f * NNearbyWeight + OSecondLevel + 0.5f * PositionWeight + 0.5f * NSecondLevel);
		}
	}

	public int XWeightwithScore {
		get{
			return (int)(XScoreWeight + XNearbyWeight + 0.5f * NNearbyWeight + XSecondLevel + 0.5f * PositionWeight + 0.5f * NSecondLevel);
		}
	}
}

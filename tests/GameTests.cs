using Xunit;

public class GameTests {
	[Fact]
	public void CubeWeightsAddTheirTermsAndHalveTheNeighbourPositionAndSecondLevelNTerms () {
		GamesCubes c = new GamesCubes ();
		c.OScoreWeight = 4;
		c.ONearbyWeight = 2;
		c.NNearbyWeight = 3;
		c.OSecondLevel = 1;
		c.PositionWeight = 5;
		c.NSecondLevel = 1;
		c.XScoreWeight = 6;
		c.XNearbyWeight = 7;
		c.XSecondLevel = 8;
		Assert.Equal (11, c.OWeightwithScore);
		Assert.Equal (6 + 7 + 1.5 + 8 + 2.5 + 0.5, c.XWeightwithScore + 0.5);
		Assert.Equal (5 + 2 + 1, c.OWeight);
		Assert.Equal (5 + 7 + 8, c.XWeight);
	}
}

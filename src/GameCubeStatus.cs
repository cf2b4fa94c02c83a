/// <summary>
/// Lists a cube's status, with Available as its only value.
/// </summary>
public enum GameCubeStatus {
	Available
}

/// <summary>
/// Labels a tile as Default, Initial or Bonus.
/// </summary>
public enum TileType
{
    Default, Initial, Bonus,
}

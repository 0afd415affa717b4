namespace Spa
{
    /// <summary>
    /// The type of GameManager.player; nothing reads it.
    /// </summary>
    public class Player
    {
    }
}

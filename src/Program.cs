/*
 * Creates the game, runs its loop and disposes it when Run returns.
 */
namespace BreakingoutGame
{
  internal static class Program
  {
    private static void Main(string[] args)
    {
      using (Game game = new Game())
        game.Run();
    }
  }
}

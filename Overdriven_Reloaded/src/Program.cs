namespace Overdriven_Reloaded
{
   /// <summary>
   /// The main class.
   /// </summary>
   public static class Program
   {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      static void Main()
      {
         // The using block disposes the game and its graphics resources when Run returns after the
         // window closes.
         using (Overdriven game = new Overdriven())
         {
            game.Run();
         }
      }
   }
}

/*
 * Holds one row of 14 integers in the public Slot array, indexed 0 to 13. The constructor and
 * setWorldLine copy their 14 arguments into the array in order, so an existing object can be
 * refilled without allocating a new one. Reset sets every entry to 0.
 */
namespace Overdriven_Reloaded
{
   public class WorldLine
   {
      /// <summary>
      /// Allocated once per object and never replaced by the shown methods, so outside references
      /// to the array stay valid across setWorldLine and Reset.
      /// </summary>
      public int[] Slot = new int[14];

      public WorldLine(int Slot_0, int Slot_1, int Slot_2, int Slot_3, int Slot_4, int Slot_5,
                        int Slot_6, int Slot_7, int Slot_8, int Slot_9, int Slot_10, int Slot_11,
                        int Slot_12, int Slot_13)
      {
         this.Slot[0] = Slot_0;
         this.Slot[1] = Slot_1;
         this.Slot[2] = Slot_2;
         this.Slot[3] = Slot_3;
         this.Slot[4] = Slot_4;
         this.Slot[5] = Slot_5;
         this.Slot[6] = Slot_6;
         this.Slot[7] = Slot_7;
         this.Slot[8] = Slot_8;
         this.Slot[9] = Slot_9;
         this.Slot[10] = Slot_10;
         this.Slot[11] = Slot_11;
         this.Slot[12] = Slot_12;
         this.Slot[13] = Slot_13;
      }

      /// <summary>
      /// Overwrites every slot, so no entry keeps its previous value.
      /// </summary>
      public void setWorldLine(int Slot_0, int Slot_1, int Slot_2, int Slot_3, int Slot_4, int Slot_5,
                        int Slot_6, int Slot_7, int Slot_8, int Slot_9, int Slot_10, int Slot_11,
                        int Slot_12, int Slot_13)
      {
         this.Slot[0] = Slot_0;
         this.Slot[1] = Slot_1;
         this.Slot[2] = Slot_2;
         this.Slot[3] = Slot_3;
         this.Slot[4] = Slot_4;
         this.Slot[5] = Slot_5;
         this.Slot[6] = Slot_6;
         this.Slot[7] = Slot_7;
         this.Slot[8] = Slot_8;
         this.Slot[9] = Slot_9;
         this.Slot[10] = Slot_10;
         this.Slot[11] = Slot_11;
         this.Slot[12] = Slot_12;
         this.Slot[13] = Slot_13;
      }

      public void Reset()
      {
         this.Slot[0] = 0;
         this.Slot[1] = 0;
         this.Slot[2] = 0;
         this.Slot[3] = 0;
         this.Slot[4] = 0;
         this.Slot[5] = 0;
         this.Slot[6] = 0;
         this.Slot[7] = 0;
         this.Slot[8] = 0;
         this.Slot[9] = 0;
         this.Slot[10] = 0;
         this.Slot[11] = 0;
         this.Slot[12] = 0;
         this.Slot[13] = 0;
      }
   }
}

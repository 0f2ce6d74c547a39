/*
 * Tracks one dungeon's progress for the client: the dungeon ID, the index of the current level,
 * and whether the dungeon is finished. The values are loaded from the protocol Dungeon.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientClass
{
    public class Dungeon
    {
        int avatarID;
        int dungeonID;
        int currLevelIndex;
        bool isFinish;
        public int DungeonID
        {
          get  
          { 
              return dungeonID;
          }
          set
          { 
              dungeonID = value;
          }
        }

        public int CurrLevelIndex
        {
          get
          {
              return currLevelIndex;
          }
          set
          {
              currLevelIndex = value;
          }
        }

        public bool IsFinish
        {
            get
            {
                return isFinish;   
            }
            set
            {
                isFinish = value;
            }
        }
        public void FromProtoBufClass(com.weldanix.corgi.protocol.Dungeon dungeon)
        {
            // A null dungeon keeps the current values. Otherwise all four fields are overwritten,
            // including avatarID, which has no property.
            if (dungeon == null)
            {
                return;
            }
            avatarID = dungeon.avatarID;
            dungeonID = dungeon.dungeonID;
            currLevelIndex = dungeon.currLevelIndex;
            isFinish = dungeon.isFinish;
        }
    }
}

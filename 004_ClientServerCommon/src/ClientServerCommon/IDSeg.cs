/*
 * Splits an int ID into fields: its top eight bits give the asset type, which is compared with the
 * _AssetType constants.
 */
using System;

namespace ClientServerCommon
{
    public static class IDSeg
    {
        public const int InvalidID = 0;

        public static int ToAssetType(int id)
        {
            // The mask keeps the result in 0..255 even for negative IDs, where >> copies the sign
            // bit. For example, 0x0E000123 gives 0x0E, which IsFacade treats as Facade.
            return (id >> 24) & 0xFF;
        }

        public static bool IsFacade(int id)
        {
            if (ToAssetType(id) == (int)_AssetType.Facade)
                return true;

            return false;
        }

        public static class _AssetType
        {
            public const int Unknown = 0x00;
            public const int AvatarResource = 0x01;
            public const int AvatarIcon = 0x02;
            public const int Action = 0x03;
            public const int CombatTurn = 0x04;
            public const int Buff = 0x05;
            public const int Weapon = 0x06;
            public const int Scene = 0x07;
            public const int Quest = 0x08;
            public const int GoodItem = 0x09;
            public const int FollowerWork = 0x0A;
            public const int Npc = 0x0B;
            public const int DungeonInstance = 0x0C;
            public const int Title = 0x0D;
            public const int Facade = 0x0E;
            public const int DungeonZone = 0x0F;
        }
    }
}

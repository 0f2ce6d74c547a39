/*
 * Converts a list of per-weapon level results to and from the protocol message. Each Guid passes
 * through BigEndianTransfer.GUIDToBytes in both directions, so the wire holds it in network byte
 * order while the Guid struct keeps .NET's layout. FromProtoBufClass replaces the whole list, and
 * ToProtoBufClass copies it out in the same order.
 */
using System;
using System.Collections.Generic;
using WeldaNix.Common;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// The new level and experience of each weapon that gained experience.
    /// </summary>
    public class WeaponLevelup
    {
        public class WeaponLevelData
        {
            public Guid WeaponGuid { get; set; }
            public int Level { get; set; }
            public int Experience { get; set; }
        }

        private List<WeaponLevelData> weaponLevelDatas = new List<WeaponLevelData>();

        /// <summary>
        /// Builds one protocol entry per stored entry, in list order, reordering each Guid's bytes
        /// into network order first.
        /// </summary>
        public com.weldanix.corgi.protocol.WeaponLevelup ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.WeaponLevelup weaponLevelup = new com.weldanix.corgi.protocol.WeaponLevelup();
            foreach (WeaponLevelData data in weaponLevelDatas)
            {
                com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData levelData = new com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData();
                levelData.weaponGuid = BigEndianTransfer.GUIDToBytes(data.WeaponGuid.ToByteArray());
                levelData.level = data.Level;
                levelData.experience = data.Experience;
                weaponLevelup.weaponLevelData.Add(levelData);
            }
            return weaponLevelup;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.WeaponLevelup weaponLevelup)
        {
            // Clearing first makes the list mirror only this message; otherwise entries from
            // earlier messages would accumulate.
            weaponLevelDatas.Clear();
            foreach (com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData levelData in weaponLevelup.weaponLevelData)
            {
                WeaponLevelData data = new WeaponLevelData();
                // A second GUIDToBytes undoes the reordering made on the sending side, so a Guid
                // sent by ToProtoBufClass comes back equal.
                data.WeaponGuid = new Guid(BigEndianTransfer.GUIDToBytes(levelData.weaponGuid));
                data.Level = levelData.level;
                data.Experience = levelData.experience;
                weaponLevelDatas.Add(data);
            }
        }
    }
}

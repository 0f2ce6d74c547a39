/*
 * Reads icon entries grouped under avatar resource types into one flat list, which can be looked
 * up by icon ID or by resource type. Each icon's position in avatarIconList is stored in id_idxMap
 * and also added to its type's index list, so every getter returns entries from that one list.
 */
using System;
using System.Security;
using System.Collections.Generic;

namespace ClientServerCommon
{
    public class AvatarIconConfig : ConfigBase
    {
        public class AvatarIcon
        {
            private int id = 0;
            private int avatarResType = 0;

            public int ID { get { return id; } }
            public int AvatarResType { get { return avatarResType; } }

            public static AvatarIcon Load(SecurityElement element, int avatarResType)
            {
                if (element.Tag != "Icon")
                    return null;

                AvatarIcon icon = new AvatarIcon();
                icon.id = StrParser.ParseHexInt(element.Attribute("ID"), icon.id);
                icon.avatarResType = avatarResType;
                return icon;
            }
        }

        private int defaultAvatarIcon = 0;
        private List<AvatarIcon> avatarIconList = new List<AvatarIcon>();
        private Dictionary<int, int> id_idxMap = new Dictionary<int, int>();
        /// <summary>
        /// Holds, per resource type, indices into avatarIconList in load order. A type that appears
        /// again reuses its list, so repeated Avatar elements of one type merge.
        /// </summary>
        private Dictionary<int, List<int>> avatar_iconIdxListMap = new Dictionary<int, List<int>>();

        public AvatarIconConfig()
            : base(LoadType.ALL)
        {
        }

        public override void Load(SecurityElement element)
        {
            if (element.Tag != "AvatarIconConfig")
                return;
            if (element.Children == null)
                return;

            foreach (SecurityElement ele in element.Children)
            {
                if (ele.Tag != "Avatar")
                    continue;
                // Each Avatar element can overwrite the single default. The last one with a
                // DefaultIcon attribute decides it, and the earlier value serves as the fallback.
                defaultAvatarIcon = StrParser.ParseHexInt(ele.Attribute("DefaultIcon"), defaultAvatarIcon);

                int avatarResType = TypeNameContainer<_AvatarResType>.Parse(ele.Attribute("AvatarResType"), 0);
                List<int> iconIdxList = null;
                if (avatar_iconIdxListMap.ContainsKey(avatarResType))
                    iconIdxList = avatar_iconIdxListMap[avatarResType];
                else
                {
                    iconIdxList = new List<int>();
                    // The list is registered before the children check, so a type declared with no
                    // icons still reports a count of 0 through an empty list.
                    avatar_iconIdxListMap.Add(avatarResType, iconIdxList);
                }

                if (ele.Children == null)
                    continue;

                foreach (SecurityElement element2 in ele.Children)
                {
                    AvatarIcon icon = AvatarIcon.Load(element2, avatarResType);
                    if (icon == null)
                        continue;
                    // Icon IDs are unique across all types. An ID already loaded under any type is
                    // skipped and stays listed only under the first type.
                    if (id_idxMap.ContainsKey(icon.ID))
                        continue;

                    avatarIconList.Add(icon);
                    id_idxMap.Add(icon.ID, avatarIconList.Count - 1);
                    iconIdxList.Add(avatarIconList.Count - 1);
                }
            }
        }

        public int GetIconCount()
        {
            return avatarIconList.Count;
        }
        public AvatarIcon GetIconByIndex(int index)
        {
            return avatarIconList[index];
        }
        public AvatarIcon GetIconByID(int ID)
        {
            if (!id_idxMap.ContainsKey(ID))
                return null;
            return avatarIconList[id_idxMap[ID]];
        }
        public int GetIconCountInAvatarResType(int avatarResType)
        {
            if (!avatar_iconIdxListMap.ContainsKey(avatarResType))
                return 0;
            return avatar_iconIdxListMap[avatarResType].Count;
        }

        public AvatarIcon GetIconCountInAvatarResTypeByIndex(int avatarResType, int idx)
        {
            if (!avatar_iconIdxListMap.ContainsKey(avatarResType))
                return null;
            // Returns the icon at position idx in the type's list; for example idx 0 is the first
            // icon loaded for that type. An unknown type gives null, and an out-of-range idx
            // throws from the List indexer.
            return avatarIconList[avatar_iconIdxListMap[avatarResType][idx]];
        }

        public int DefaultAvatarIcon { get { return defaultAvatarIcon; } }
    }
}

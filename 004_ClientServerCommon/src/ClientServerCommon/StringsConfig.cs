/*
 * Loads named string tables from a Strings element into a two-level map, from block name to key to
 * text, and serves lookups from it. Load clears the map and hands each child to LoadBlock, which
 * builds one block and passes that block's children to LoadString. At both levels, entries with an
 * empty or already seen name are skipped, so the first occurrence wins. The block named
 * UI_android_LoadingTips is also kept as strLoadingTips, which GetAnRandomLoadingTips draws from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using UnityEngine;

namespace ClientServerCommon
{
    public class StringsConfig : ConfigBase
    {
        protected Dictionary<string, Dictionary<string, string>> strBlocks = new Dictionary<string, Dictionary<string, string>>();
        protected Dictionary<string, string> strLoadingTips = new Dictionary<string, string>();

        public StringsConfig() 
            : base((int)_ConfigType.Strings)
        {
        }

        public override void Load(SecurityElement element)
        {
            if(element.Tag != "Strings")
            {
                return;
            }

            // Only strBlocks is cleared here; strLoadingTips is replaced only when a block with
            // the tips name is loaded.
            strBlocks.Clear();
            if (element.Children == null)
                return;
            foreach (SecurityElement e in element.Children)
            {
                LoadBlock(e);
            }
        }

        protected void LoadBlock(SecurityElement element)
        {
            if(element.Tag != "Block")
            {
                return;
            }

            string blockName = StrParser.ParseStr(element.Attribute("name"), string.Empty);
            if (blockName.Length == 0 || strBlocks.ContainsKey(blockName))
            {
                return;
            }

            Dictionary<string, string> curBlock = new Dictionary<string, string>();
            // The block is registered before its strings are read, and strLoadingTips below refers
            // to this same dictionary object rather than a copy.
            strBlocks[blockName] = curBlock;

            if (element.Children != null)
            {
                foreach (SecurityElement e in element.Children)
                {
                    LoadString(e, ref curBlock);
                }
            }

            if (blockName == "UI_android_LoadingTips")
            {
                strLoadingTips = curBlock;
            }
        }

        public string GetAnRandomLoadingTips()
        {
            if(strLoadingTips.Count == 0)
            {
                return string.Empty;
            }

            // On every call a fresh list of the values is built and indexed by
            // CommonAlgorithm.randomer.Next, which is given the tip count as its argument.
            int idx = CommonAlgorithm.randomer.Next(strLoadingTips.Count);
            List<string> tipLst = new List<string>(strLoadingTips.Values);
            return tipLst[idx];
        }

        protected void LoadString(SecurityElement element, ref Dictionary<string, string> strs)
        {
            if(element.Tag != "String")
            {
                return;
            }

            string blockName = StrParser.ParseStr(element.Attribute("name"), string.Empty);
            if (blockName.Length == 0 || strs.ContainsKey(blockName))
            {
                return;
            }

            strs[blockName] = StrParser.ParseStr(element.Text, string.Empty, true);
        }

        /// <summary>
        /// Checks both levels without logging, so callers can test for an optional string before
        /// calling GetString, which logs an error on a miss.
        /// </summary>
        public bool HasString(string blockStr, string keyStr)
        {
            return strBlocks.ContainsKey(blockStr) && strBlocks[blockStr].ContainsKey(keyStr);
        }

        /// <summary>
        /// A missing block or key logs an error and returns string.Empty instead of throwing, which
        /// is the same result as a string configured as empty.
        /// </summary>
        public string GetString(string blockStr, string keyStr)
        {
            if (!strBlocks.ContainsKey(blockStr))
            {
                Debug.LogError("Can't find string block = " + blockStr);
                return string.Empty;
            }

            string output;
            if (!strBlocks[blockStr].TryGetValue(keyStr, out output))
            {
                Debug.LogError("Can't find string with key = " + keyStr);
                return string.Empty;
            }

            return output;
        }

        /// <summary>
        /// An unknown block gives 0, the same as a block with no strings.
        /// </summary>
        public int GetStringCount(string blockStr)
        {
            if(!strBlocks.ContainsKey(blockStr))
            {
                return 0;
            }

            return strBlocks[blockStr].Count;
        }
    }
}

/*
 * Holds a set of character modifiers loaded from a "ModifierSet" XML element and grouped in a
 * dictionary keyed by modifier type. Load reads LevelFilter, builds an ability, attribute or
 * avatar-colour modifier for each recognised child tag, lets it read its own attributes and files
 * it through AddModifier. Callers then query each type by count and index, sum attribute values,
 * or clear a whole type. Clone makes an independent copy by cloning every modifier into new lists.
 */
using System;
using System.Collections.Generic;
using System.Security;
using UnityEngine;

namespace ClientServerCommon
{
	public class ModifierSet
	{
		#region enum
		
		public class _Type : TypeNameContainer<_Type>
		{
			public const int Unknown = 0;
			
			public const int Ability = 1;	//修改角色能力
			public const int Attribute = 2; //修改角色属性
			public const int AvatarColor = 3; //修改角色Avatar颜色
		}

		/// <summary>
		/// The type each subclass passes to this constructor is the dictionary key that AddModifier
		/// files it under. Clone returns a new object so that ModifierSet.Clone shares no
		/// modifiers.
		/// </summary>
		public abstract class Modifier
		{
			private int type;
			public abstract void Load(System.Security.SecurityElement element);
			public abstract Modifier Clone();
			public Modifier(int type)
			{
				this.type = type;
			}

			public int Type{ get {return type;} }
		}
		
		public class Modifier_Ability : Modifier
		{
			private int abilityType;
			private bool value;
			
			public Modifier_Ability() : base(_Type.Ability)
			{
			
			}
			
			public int AbilityType{ get {return abilityType;} }
			public bool Value{ get {return value;} }
			
			public override void Load(System.Security.SecurityElement element)
			{
				abilityType = AvatarAbilityType.Parse(element.Attribute("AbilityType"), abilityType);
				value = StrParser.ParseBool(element.Attribute("Value"), this.value);
			}
			
			/// <summary>
			/// Copies both fields into a new instance; the attribute and colour modifiers below do
			/// the same for their fields.
			/// </summary>
			public override Modifier Clone()
			{
				Modifier_Ability modifier = new Modifier_Ability();
				modifier.abilityType = abilityType;
				modifier.value = value;
				return modifier;
			}
			
		}
		
		public class Modifier_Attribute : Modifier
		{
			private int attributeType;
			private int modifyType;
			private float value;
			
			public Modifier_Attribute() : base(_Type.Attribute)
			{
			
			}
			
			public int AttributeType
			{
				set{attributeType = value;}
				get{return attributeType;}
			}
			public int ModifyType
			{
				set{modifyType = value;}
				get{return modifyType;}
			}
			public float Value
			{ 
				set{this.value = value;}
				get{return value;}
			}

			public override void Load(System.Security.SecurityElement element)
			{
				attributeType = AvatarAttributeType.Parse(element.Attribute("AttributeType"), attributeType);
				modifyType = ValueModifyType.Parse(element.Attribute("ModifyType"), modifyType);
				value = StrParser.ParseFloat(element.Attribute("Value"), this.value);
			}

			public override Modifier Clone()
			{
				Modifier_Attribute modifier = new Modifier_Attribute();
				modifier.attributeType = attributeType;
				modifier.modifyType = modifyType;
				modifier.value = value;
				return modifier;
			}
		}

		public class Modifier_AvatarColor : Modifier
		{
			private Color avatarColor = Color.white;
			
			public Modifier_AvatarColor() : base(_Type.AvatarColor)
			{
			}
			
			public Color AvatarColor{ get {return avatarColor;} }

			public override void Load(System.Security.SecurityElement element)
			{
				avatarColor = StrParser.ParseColor(element.Attribute("Color"));
			}

			public override Modifier Clone()
			{
				Modifier_AvatarColor modifier = new Modifier_AvatarColor();
				modifier.avatarColor = avatarColor;
				return modifier;
			}
		}
		#endregion
		
		private int levelFilter;
		/// <summary>
		/// A list exists only for a type that has had at least one modifier added; a missing key
		/// means none of that type.
		/// </summary>
		Dictionary<int, List<Modifier>> type_ModifierListDict = new Dictionary<int, List<Modifier>>();
		
		//load module from file
		public static ModifierSet Load(System.Security.SecurityElement element)
		{
			if (element.Tag != "ModifierSet")
				return null;
			
			ModifierSet modifierSet = new ModifierSet();
			modifierSet.levelFilter = StrParser.ParseDecInt(element.Attribute("LevelFilter"), modifierSet.levelFilter);
			if (element.Children != null)
			{
				foreach (System.Security.SecurityElement childElement in element.Children)
				{
					Modifier modifier = null;
					// Children with any other tag leave modifier null and are skipped; the
					// attribute tag is matched as spelled, "AttributeModifer".
					switch (childElement.Tag)
					{
					case "AbilityModifier":
						modifier = new Modifier_Ability();
						break;
					case "AttributeModifer":
						modifier = new Modifier_Attribute();
						break;
					case "AvatarColorModifier":
						modifier = new Modifier_AvatarColor();
						break;
					}
					if (modifier != null)
					{
						modifier.Load(childElement);
						modifierSet.AddModifier(modifier);
					}
				}
			}
			return modifierSet;
		}
		
		/// <summary>
		/// Stored as an int but exposed as a float.
		/// </summary>
		public float LevelFilter {get {return levelFilter;}}
		
		/// <summary>
		/// Returns 0 for a type that has no list.
		/// </summary>
		public int GetModifierCount(int type)
		{
			if (!type_ModifierListDict.ContainsKey(type))
				return 0;
			
			return type_ModifierListDict[type].Count;
		}
		
		public Modifier GetModifierByIndexInType(int type, int index)
		{
			if (!type_ModifierListDict.ContainsKey(type))
				return null;

			// An unknown type returns null, but a bad index into an existing list throws
			// ArgumentOutOfRangeException.
			return type_ModifierListDict[type][index];
		}

		public void ClearModifierByType(int type)
		{
			if (!type_ModifierListDict.ContainsKey(type))
				return;
			
			// Drops the whole list for that type; a later AddModifier recreates it.
			type_ModifierListDict.Remove(type);
		}

		public void AddModifier(Modifier modifier)
		{
			if (!type_ModifierListDict.ContainsKey(modifier.Type))
			{
				type_ModifierListDict.Add(modifier.Type, new List<Modifier>());
			}
			type_ModifierListDict[modifier.Type].Add(modifier);
		}

		/// <summary>
		/// 获取对某个属性的修改值
		/// </summary>
		public float GetAttributeModiferValue(int attributeType)
		{
			float ret = 0;
			
			if (!type_ModifierListDict.ContainsKey(_Type.Attribute))
				return ret;
			
			// The cast in the foreach holds because, among these classes, only Modifier_Attribute
			// is constructed with _Type.Attribute.
			foreach (Modifier_Attribute modifer_Attribute in type_ModifierListDict[_Type.Attribute])
			{
				// Only entries with ModifyType 2 are summed. For example, three entries for the
				// same attribute with ModifyType 2, 2 and 1 and values 10, 5 and 7 give 15; with
				// no match the result is 0.
				if(modifer_Attribute.AttributeType == attributeType && modifer_Attribute.ModifyType == 2)
					ret += modifer_Attribute.Value;				
			}
			
			return ret;
		}

		/// <summary>
		/// 获取是否修改了属性
		/// </summary>
		public bool IsModifyAttribute(int attributeType)
		{
			if (!type_ModifierListDict.ContainsKey(_Type.Attribute))
				return false;
			
			foreach (Modifier_Attribute modifer_Attribute in type_ModifierListDict[_Type.Attribute])
			{
				// Matches on attribute type alone, whatever the ModifyType, so this can be true
				// while GetAttributeModiferValue returns 0.
				if(modifer_Attribute.AttributeType == attributeType)
					return true;				
			}
			
			return false;
		}

		public ModifierSet Clone()
		{
			ModifierSet newModifierSet = new ModifierSet();
			newModifierSet.levelFilter = levelFilter;
			foreach (KeyValuePair<int, List<Modifier>> pair in type_ModifierListDict)
			{
				// Each type gets a fresh list of cloned modifiers, so changing the copy leaves the
				// source set unchanged.
				List<Modifier> modifierList = new List<Modifier>();
				foreach (Modifier modifier in pair.Value)
				{
					modifierList.Add(modifier.Clone());
				}
				
				newModifierSet.type_ModifierListDict.Add(pair.Key, modifierList);
			}
			return newModifierSet;
		}

	}
}

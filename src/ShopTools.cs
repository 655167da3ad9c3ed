/*
 * Picks random shop stock by weighted draws: each item gets a type, a tier and a rarity drawn from
 * three weighted lists, and then an item is drawn from the pool for that combination. The Set
 * methods read the lists and their total weights from text files, and LoadMasterCollection reads
 * every item. LoadMasterSwitchDictionary then groups the items by combination, so it must run
 * after all of these. RandomItem and BuyItems draw from that grouping, and BuyItems also needs
 * currentItems set beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MagicShop
{
	static class ShopTools
	{
		internal static Dictionary<string, int> ItemTypes;
		internal static Dictionary<string, int> ItemTiers;
		internal static Dictionary<string, int> ItemRarities;
		internal static Dictionary<string, int> OriginalItemTypes;
		internal static int typeTotalWeight, tierTotalWeight, rarityTotalWeight;

		internal static void SetTypes()
		{
			ItemTypes = new Dictionary<string, int>();
			typeTotalWeight = 0;
			// Each line is "name|weight"; a weight that does not parse counts as 0, and a repeated
			// name makes Add throw.
			foreach (string line in File.ReadLines("ItemTypes.txt")) {
				string[] splitLine = line.Split('|');
				string name = splitLine[0].Trim();
				int weight;
				int.TryParse(splitLine[1].Trim(), out weight);
				ItemTypes.Add(name, weight);
				typeTotalWeight += weight;
			}
			// Keeps a copy of the weights so that ReturnType can restore a type after RemoveType
			// has dropped it.
			OriginalItemTypes = new Dictionary<string, int>();
			foreach (KeyValuePair<string, int> entry in ItemTypes)
				OriginalItemTypes.Add(entry.Key, entry.Value);
		}

		/// <summary>
		/// Keeps typeTotalWeight equal to the sum of the remaining weights, so later draws never
		/// land past the last type.
		/// </summary>
		internal static void RemoveType(string type)
		{
			typeTotalWeight -= ItemTypes[type];
			ItemTypes.Remove(type);
		}

		internal static void ReturnType(string type)
		{
			// The type must be absent from ItemTypes, or Add throws.
			ItemTypes.Add(type, OriginalItemTypes[type]);
			typeTotalWeight += ItemTypes[type];
		}

		internal static void SetTiers()
		{
			ItemTiers = new Dictionary<string, int>();
			foreach (string line in File.ReadLines("ItemTiers.txt"))
			{
				string[] splitLine = line.Split('|');
				string name = splitLine[0].Trim();
				int weight;
				int.TryParse(splitLine[1].Trim(), out weight);
				ItemTiers.Add(name, weight);
				tierTotalWeight += weight;
			}
		}

		internal static void SetRarities()
		{
			ItemRarities = new Dictionary<string, int>();
			foreach (string line in File.ReadLines("ItemRarities.txt"))
			{
				string[] splitLine = line.Split('|');
				string name = splitLine[0].Trim();
				int weight;
				int.TryParse(splitLine[1].Trim(), out weight);
				ItemRarities.Add(name, weight);
				rarityTotalWeight += weight;
			}
		}

		internal static Random _toolRand = new Random();
		internal static WeightedCollection _masterCollection;
		internal static Dictionary<string, WeightedCollection> MasterSwitchDictionary;
		internal static int availableFunds, maxPrice, remainingFunds;
		internal static List<MagicItem> currentItems;
		internal static int lowestCost;

		internal static string RandomTypeTierRarity()
		{
			string type = "";
			string tier = "";
			string rarity = "";

			// Walks the weights and subtracts each one until the roll fits. For example, with
			// weights 3 and 1 the total is 4: a roll of 3 picks the first entry, and a roll of 4
			// becomes 1 and picks the second.
			int rngType = _toolRand.Next(1, typeTotalWeight + 1);
			foreach (KeyValuePair<string, int> entry in ItemTypes)
			{
				if (rngType <= entry.Value)
				{
					type = entry.Key;
					break;
				}
				else rngType -= entry.Value;
			}

			int rngTier = _toolRand.Next(1, tierTotalWeight + 1);
			foreach (KeyValuePair<string, int> tierAmount in ItemTiers)
			{
				if (rngTier <= tierAmount.Value)
				{
					tier = tierAmount.Key;
					break;
				}
				else rngTier -= tierAmount.Value;
			}

			int rngRarity = _toolRand.Next(1, rarityTotalWeight + 1);
			foreach (KeyValuePair<string, int> rarityAmount in ItemRarities)
			{
				if (rngRarity <= rarityAmount.Value)
				{
					rarity = rarityAmount.Key;
					break;
				}
				else rngRarity -= rarityAmount.Value;
			}

			// The key format must match the one built in LoadMasterSwitchDictionary.
			return type + " (" + tier + "/" + rarity + ")";
		}

		internal static void LoadMasterCollection()
		{
			List<IWeightable> myList = new List<IWeightable>();
			// lowestCost starts high and drops to the cheapest value read, so an empty file leaves
			// it at this value.
			lowestCost = 2000000000;
			foreach (string line in File.ReadLines("AllItems.txt"))
			{
				string[] splitLine = line.Split('|');
				for (int i = 0; i < splitLine.Length; ++i)
					splitLine[i] = splitLine[i].Trim();
				int addValue = 0, addWeight = 0;
				// Column 4 is passed to MagicItem as the value and column 5 as the weight; a
				// column that does not parse gives 0.
				int.TryParse(splitLine[4], out addValue);
				int.TryParse(splitLine[5], out addWeight);
				MagicItem newItem = new MagicItem(splitLine[0], splitLine[1], splitLine[2], splitLine[3], addValue, addWeight);
				if (addValue < lowestCost) lowestCost = addValue;
				myList.Add(newItem);
			}
			_masterCollection = new WeightedCollection(myList);
		}

		internal static void LoadMasterSwitchDictionary()
		{
			MasterSwitchDictionary = new Dictionary<string, WeightedCollection>();
			// Adds a pool for every combination, so every key that RandomTypeTierRarity can return
			// exists here.
			foreach (KeyValuePair<string, int> iType in ItemTypes)
			{
				foreach (KeyValuePair<string, int> iTier in ItemTiers)
				{
					foreach (KeyValuePair<string, int> iRarity in ItemRarities)
					{
						string KeyName = iType.Key + " (" + iTier.Key + "/" + iRarity.Key + ")";
						WeightedCollection newCollection = new WeightedCollection();
						MasterSwitchDictionary.Add(KeyName, newCollection);
					}
				}
			}

			for (int iMaster = 0; iMaster < _masterCollection._count; ++iMaster)
			{
				string KeyName = ((MagicItem)_masterCollection[iMaster]).ItemType + " (" + ((MagicItem)_masterCollection[iMaster]).ItemTier + "/" + ((MagicItem)_masterCollection[iMaster]).ItemRarity + ")";
				// An item whose type, tier or rarity is not in the lists has no key here, and the
				// lookup throws.
				MasterSwitchDictionary[KeyName].AddNewEntry(_masterCollection[iMaster]);
			}

			List<string> toRemovePair = new List<string>();

			foreach (KeyValuePair<string, WeightedCollection> collection in MasterSwitchDictionary)
				if (collection.Value._count == 0)
					toRemovePair.Add(collection.Key);

			// Pools with no items get a default MagicItem, so that drawing from them still returns
			// an entry.
			MagicItem empty = new MagicItem();
			foreach (string key in toRemovePair)
				MasterSwitchDictionary[key].AddNewEntry(empty);
		}

		internal static MagicItem RandomItem()
		{
			MagicItem newItem = new MagicItem();
			while(newItem.ItemName == "N/A") newItem = (MagicItem)MasterSwitchDictionary[RandomTypeTierRarity()].GenerateRandomEntry();
			if(newItem.ItemName == "[Modular]") newItem = new MagicArms(newItem);
			return newItem;
		}

		internal static MagicItem RandomItem(int maxValue)
		{
			MagicItem newItem = new MagicItem();
			int r = 0;
			// Raising the cap to the cheapest cost leaves at least one item that can pass the
			// price check.
			if (maxValue < lowestCost) maxValue = lowestCost;
			while (newItem.ItemName == "N/A" || newItem.ItemCost > maxValue)
			{
				newItem = (MagicItem)MasterSwitchDictionary[RandomTypeTierRarity()].GenerateRandomEntry();
				if(newItem.ItemName == "[Modular]") newItem = new MagicArms(newItem);
				// This stops the loop after at most 102 draws.
				if (r > 100) break;
				else ++r;
			}
			// null when every draw failed, so that no over-cap or "N/A" item is bought.
			return newItem.ItemName == "N/A" || newItem.ItemCost > maxValue ? null : newItem;
		}

		#region RecursiveBuyTools
		/// <summary>
		/// buys items for you.
		/// </summary>
		/// <returns>returns currency remaining.</returns>
		internal static int BuyItems(int maxValue, int availableFunds)
		{
			MagicItem newItem = new MagicItem();

			// The parameter hides the static field of the same name, so only the local amount goes
			// down. For example, with 100 in funds a 60-cost item leaves 40, and a following
			// 50-cost item ends the loop.
			while (availableFunds > 0)
			{
				newItem = RandomItem(maxValue);
				if (newItem != null && newItem.ItemCost <= availableFunds)
				{
					currentItems.Add(newItem);
					availableFunds -= newItem.ItemCost;
				}
				else break;
			}
			// Sorting relies on MagicItem being comparable.
			currentItems.Sort();
			return availableFunds;
		}

		#endregion
	}
}

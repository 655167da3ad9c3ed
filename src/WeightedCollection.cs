using System;
using System.Collections.Generic;

namespace MagicShop
{
	class WeightedCollection
	{
		#region class_variables
		protected Random _collectionRandom;
		// Seeds each collection's Random, as collections made in one clock tick would share a seed.
		private static readonly Random _seedRandom = new Random();
		protected List<IWeightable> _collectionList;
		public int _count;
		#endregion
		public virtual int TotalWeight { get; set; }

		public virtual IWeightable this[int index]
		{
			get
			{
				if (index < 0 || index >= _collectionList.Count) return _collectionList[0];
				else return _collectionList[index];
			}
			set
			{
				if (index < 0 || index >= _collectionList.Count)
				{
					TotalWeight += value.RandomWeight;
					_collectionList.Add(value);
					_count =_collectionList.Count;
				}
				else
				{
					TotalWeight -= _collectionList[index].RandomWeight;
					TotalWeight += value.RandomWeight;
					_collectionList[index] = value;
					_count = _collectionList.Count;
				}
			}
		}

		/// <summary>
		/// Builds the WeightedCollection
		/// </summary>
		/// <param name="myList">a list of items to add.</param>
		public WeightedCollection(List<IWeightable> myList)
		{
			TotalWeight = 0;
			_collectionList = new List<IWeightable>();
			_collectionRandom = new Random(_seedRandom.Next());
			_count = 0;
			foreach (IWeightable thisItem in myList)
			{
				_collectionList.Add(thisItem);
				TotalWeight += thisItem.RandomWeight;
			}
			_count = _collectionList.Count;
		}

		public WeightedCollection()
		{
			TotalWeight = 0;
			_collectionList = new List<IWeightable>();
			_collectionRandom = new Random(_seedRandom.Next());
			_count = 0;
		}

		/// <summary>
		/// Uses random weights to pick an entry.
		/// </summary>
		/// <returns>RESULT item</returns>
		public virtual IWeightable GenerateRandomEntry()
		{
			int rng = _collectionRandom.Next(1, TotalWeight + 1);

			foreach (IWeightable thisItem in _collectionList)
			{
				if (rng <= thisItem.RandomWeight) return thisItem;
				rng -= thisItem.RandomWeight;
			}
			return _collectionList[0];
		}

		/// <summary>
		/// Adds new entries to the collection.
		/// </summary>
		/// <param name="item">an item that inherits the weightable interface.</param>
		public void AddNewEntry(IWeightable item)
		{
			TotalWeight += item.RandomWeight;
			_collectionList.Add(item);
			_count = _collectionList.Count;
		}

	}

	interface IWeightable
	{
		int RandomWeight { get; set; }
	}
}

using System;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for ConditionCollection.
	/// </summary>
	public class ConditionCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Typed wrapper over CollectionBase; OnValidate below rejects anything that is not a
		/// BaseCondition.
		/// </summary>
		public BaseCondition this[int index]
		{
			get { return ((BaseCondition)List[index]); }
			set { List[index] = value; }
		}
		// Add an object to the list and return its index.
		public int Add(BaseCondition value)
		{
			// Returns the index that the new condition received.
			return(List.Add(value));
		}
					
		// Return the index of an object in the list,
		// or -1 if the value is not found.
		public int IndexOf(BaseCondition value)
		{
			return(List.IndexOf(value));
		}
					
		// Insert an object in the list at a specified index.
		public void Insert(int index, BaseCondition value)
		{
			List.Insert(index, value);
		}
					
		// Remove an object from the list.
		public void Remove(BaseCondition value)
		{
			List.Remove(value); 
		}

		public bool Contains(BaseCondition value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// The insert, remove and set hooks do nothing, so changing the list triggers no side
		/// effects.
		/// </summary>
		protected override void OnInsert(int index, object value)
		{}

		protected override void OnRemove(int index, object value)
		{}

		protected override void OnSet(int index, object oldValue, object newValue)
		{}
							
		// Perform custom validation checks on an object.
		protected override void OnValidate(object value)
		{
			// CollectionBase calls this before every insert or set, so non-conditions cause an
			// ArgumentException.
			if (!(value is BaseCondition))
				throw new ArgumentException("value must be of type BaseCondition.", "value");
		}
	}
}

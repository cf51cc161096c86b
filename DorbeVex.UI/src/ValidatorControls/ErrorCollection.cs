using System;

namespace DorbeVex.UI.ValidatorControls
{
	/// <summary>
	/// Summary description for ErrorCollection
	/// </summary>
	internal class ErrorCollection : System.Collections.CollectionBase
	{
		public Error this[int index]
		{
			get { return ((Error)List[index]); }
			set { List[index] = value; }
		}

		/// <summary>
		/// Add Error and sort collection by Error.Index
		/// </summary>
		/// <param name="value">Error which need to add</param>
		public void Add(Error value)
		{
			// Stepping forward past every smaller Index keeps the list in ascending TabIndex
			// order; equal indices land before existing ones. For example, inserting 3 into
			// [1,3,5] gives [1,3(new),3,5].
			int i = 0;
			for (; i < List.Count && this[i].Index < value.Index; i++);
			List.Insert(i, value);
		}
					
		// Return the index of an object in the list,
		// or -1 if the value is not found.
		public int IndexOf(Error value)
		{
			return(List.IndexOf(value));
		}
					
		// Remove an object from the list.
		public void Remove(Error value)
		{
			List.Remove(value); 
		}

		public bool Contains(Error value)
		{
			return List.Contains(value);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is Error))
				throw new ArgumentException("value must be of type Error.", "value");
		}
	}
}

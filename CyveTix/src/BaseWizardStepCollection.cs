using System;
using System.Collections.Generic;

namespace CyveTix
{
    /// <summary>
    /// Typed wrapper over CollectionBase that holds wizard steps. Null entries pass every type
    /// check, and duplicates are allowed.
    /// </summary>
    public class BaseWizardStepCollection : System.Collections.CollectionBase
  {
    /// <summary>
    /// Indexer for the WizardStepCollection.
    /// </summary>
    public BaseWizardStep this[int index]
    {
      get
      {
        // Because nulls are accepted, this can return null. The cast cannot fail for other types,
        // since the validation hooks block them.
        return (BaseWizardStep) List[index];
      }
      set
      {
        List[index] = value;
      }
    }

    /// <summary>
    /// Adds a BaseWizardSteptype object to the end of the WizardStepCollection.
    /// </summary>
    /// <param name="value">The BaseWizardStep type object to be added to the end of the WizardStepCollection.</param>
    /// <returns>The index at which the value has been added.</returns>
    public int Add(BaseWizardStep value)
    {
      // Returns the index of the new item. Adding a step that is already present creates a second
      // entry.
      return List.Add(value);
    }

    /// <summary>
    /// Determines the index of a specific BaseWizardStep object.
    /// </summary>
    /// <param name="value">The BaseWizardStep type object to locate.</param>
    /// <returns>The index of BaseWizardStep type object if found in the list; otherwise, -1. </returns>
    public int IndexOf(BaseWizardStep value)
    {
      return List.IndexOf(value);
    }
    /// <summary>
    /// Inserts a BaseWizardStep object into the WizardStepCollection at the specified index.
    /// </summary>
    /// <param name="index">The index that the BaseWizardStep object should be inserted at.</param>
    /// <param name="value">The BaseWizardStep object to be inserted into the WizardStepCollection.</param>
    public void Insert(int index, BaseWizardStep value)
    {
      List.Insert(index, value);    
    }

    /// <summary>
    /// Removes a specific BaseWizardStep type object from the WizardStepCollection.
    /// </summary>
    /// <param name="value">The BaseWizardStep type object to remove from the WizardStepCollection.</param>
    public void Remove(BaseWizardStep value)
    {
      // Removes only the first matching entry. CollectionBase throws ArgumentException when the
      // step is not in the list.
      List.Remove(value);
    } 

    /// <summary>
    /// Determines if a specific BaseWizardStep object is in the WizardStepCollection.
    /// </summary>
    /// <param name="value">The BaseWizardStep type object to locate in the WizardStepCollection.</param>
    /// <returns>true if the BaseWizardStep object is found in the WizardStepCollection; otherwise, false.</returns>
    public bool Contains(BaseWizardStep value)
    {
      return List.Contains(value);
    }
    /// <summary>
    /// Performs any additional processing when inserting a BaseWizardStep object.
    /// </summary>
    /// <param name="index">The position that the value should be inserted at.</param>
    /// <param name="value">The BaseWizardStep object to insert.</param>
    protected override void OnInsert(int index, object value)
    {
      // CollectionBase calls OnValidate before this hook, so this runs the same type rule a second
      // time, just before the item is stored.
      if( value != null && !(value is BaseWizardStep) )
        throw new ArgumentException("value must be of type BaseWizardStep.", "value");
    }

    /// <summary>
    /// Performs any additional processing when removing a WizardStep object.
    /// </summary>
    /// <param name="index">The index that the value was removed from.</param>
    /// <param name="value">The BaseWizardStep object that was removed.</param>
    protected override void OnRemove(int index, object value)
    {
      // Runs before the item is taken out. Throwing here leaves the list unchanged.
      if( value != null && !(value is BaseWizardStep) )
        throw new ArgumentException("value must be of type BaseWizardStep.", "value");
    }

    /// <summary>
    /// Performs any additional processing when setting a BaseWizardStep object.
    /// </summary>
    /// <param name="index">The index that the new value should be inserted at.</param>
    /// <param name="oldValue">The BaseWizardStep object that originally existed at that index.</param>
    /// <param name="newValue">The new BaseWizardStep object that should be inserted at the specified index.</param>
    protected override void OnSet(int index, object oldValue, object newValue)
    {
      // Only the incoming value is checked. The value being replaced may be any entry already in
      // the list, including null.
      if( newValue != null && !(newValue is BaseWizardStep))
        throw new ArgumentException("newValue must be of type BaseWizardStep.", "newValue");
    }

    /// <summary>
    /// Performs any additional validation when adding a BaseWizardStep object to the collection.
    /// </summary>
    /// <param name="value">The BaseWizardStep object to validate.</param>
    protected override void OnValidate(object value)
    {
      // Runs ahead of every insert, remove and set. It rejects any value that is neither null nor
      // a BaseWizardStep.
      if( value != null && !(value is BaseWizardStep))
        throw new ArgumentException("value must be of type BaseWizardStep.");
    }
  }
}

/*
 * Limits a first name to 50 characters. Dispose releases the components container when disposing
 * and one exists, then defers to base Component disposal.
 */
using System.ComponentModel;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class FirstNameInputCondition : CompositeCondition
    {
        private IContainer components;

        public FirstNameInputCondition()
        {
            Conditions.Add(new LengthMaxCondition() { MaxLength = 50 });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}

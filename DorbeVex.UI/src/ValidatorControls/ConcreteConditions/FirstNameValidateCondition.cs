/*
 * Keeps the 50-character limit added by the base constructor and adds a 2-character minimum and a
 * set of ASCII letters plus @ _ . -. Digits, spaces and non-English letters are rejected, so
 * "Anna" passes and "Anna2" fails. Dispose releases its own container before the base one.
 */
using System.ComponentModel;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class FirstNameValidateCondition : FirstNameInputCondition
    {
        private IContainer components;

        public FirstNameValidateCondition()
        {
            Conditions.Add(new LengthMinCondition() { MinLength = 2 });
            Conditions.Add(new CharEnumCondition {  AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Custom,
                                                    CustomChars = "@_.-"});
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

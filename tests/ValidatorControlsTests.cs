/*
 * These tests check each validation condition alone, the password confirmation messages, the
 * summary over a form's controls, and filtering of typed characters. Conditions are run through
 * IsValidAll, which applies all of a condition's rules. Controls report their messages through
 * GetError, and ValidationSummary shows those messages in one message box. Typing is replayed as
 * window messages so the same path as keyboard input is used.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI.ValidatorControls;
using DorbeVex.UI.ValidatorControls.ConcreteConditions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the named "WinForms" collection run one after another with each other, never in
    /// parallel.
    /// </summary>
    [Collection("WinForms")]
    public class ValidatorControlsTests
    {
        /// <summary>
        /// Each condition is built with its parameterless constructor. For example, "99999999999"
        /// must give false for the port rule rather than throwing on a number too large to parse,
        /// and eight digits are one too many for DigitInputCondition.
        /// </summary>
        [Theory]
        [InlineData(typeof(LoginValidateCondition), "john.doe@mail", true)]
        [InlineData(typeof(LoginValidateCondition), "j", false)]
        [InlineData(typeof(LoginValidateCondition), "john doe", false)]
        [InlineData(typeof(PasswordValidateCondition), "secret1", true)]
        [InlineData(typeof(PasswordValidateCondition), "12345", false)]
        [InlineData(typeof(PasswordValidateCondition), "pass word", false)]
        [InlineData(typeof(PasswordInputCondition), "123456789012345678901", false)]
        [InlineData(typeof(EmailValidateCondition), "john@mail.com", true)]
        [InlineData(typeof(EmailValidateCondition), "john.mail.com", false)]
        [InlineData(typeof(EmailValidateCondition), "john@mail.com..", false)]
        [InlineData(typeof(MultipleEmailValidateCondition), "a@b.com; c@d.org", true)]
        [InlineData(typeof(MultipleEmailValidateCondition), "a@b.com; c-d.org", false)]
        [InlineData(typeof(FirstNameValidateCondition), "Anna", true)]
        [InlineData(typeof(FirstNameValidateCondition), "Anna2", false)]
        [InlineData(typeof(FilenameValidateCondition), "report 2024.doc", true)]
        [InlineData(typeof(FilenameValidateCondition), "a/b?.doc", false)]
        [InlineData(typeof(DigitInputCondition), "1234567", true)]
        [InlineData(typeof(DigitInputCondition), "12345678", false)]
        [InlineData(typeof(DigitInputCondition), "12a", false)]
        [InlineData(typeof(PortInputCondition), "", false)]
        [InlineData(typeof(PortValidateCondition), "65535", true)]
        [InlineData(typeof(PortValidateCondition), "65536", false)]
        [InlineData(typeof(PortValidateCondition), "99999999999", false)]
        [InlineData(typeof(ProxyServerValidateCondition), "192.168.0.1", true)]
        [InlineData(typeof(ProxyServerValidateCondition), "proxy.company.com", true)]
        [InlineData(typeof(ProxyServerValidateCondition), "-proxy", false)]
        [InlineData(typeof(ProxyServerValidateCondition), "proxy..lan", false)]
        [InlineData(typeof(SchedulerNameValidateCondition), "Daily backup", true)]
        [InlineData(typeof(SchedulerNameValidateCondition), "Daily-backup", false)]
        [InlineData(typeof(SchedulerLoginValidateCondition), "", false)]
        [InlineData(typeof(SchedulerPasswordValidateCondition), "", true)]
        public void ConditionsAcceptAndRefuseAsTheirRulesSay(Type condition, string value, bool valid)
        {
            Assert.Equal(valid, ((BaseCondition)Activator.CreateInstance(condition)).IsValidAll(value));
        }

        [Fact]
        public void PasswordValidateConditionTakesTheMinimumLengthGiven()
        {
            // With a minimum of 8, the seven-character "secret1" fails and "secret12" passes.
            Assert.False(new PasswordValidateCondition(8).IsValidAll("secret1"));
            Assert.True(new PasswordValidateCondition(8).IsValidAll("secret12"));
        }

        /// <summary>
        /// The mismatch message shows only when the two passwords differ, not when another rule
        /// (here the length) fails; the scheduler's confirmation has only the equality rule.
        /// </summary>
        [Theory]
        [InlineData("secret1", "secret1", false, false)]
        [InlineData("secret1", "secret2", true, false)]
        [InlineData("abc", "abc", false, true)]
        public void ConfirmPasswordReportsAMismatchOnlyWhenThePasswordsDiffer(string password, string confirm, bool mismatch, bool tooShort)
        {
            // The second box checks its text against the first through ControlToCompare.
            var first = new ValidatedTextBox { Text = password };
            var second = new ValidatedTextBox { Text = confirm, ValidatingName = "Confirm password",
                ValidatingCondition = new ConfirmPasswordValidateCondition { ControlToCompare = first } };
            // GetError joins the messages of every failed rule, so the test checks which ones it
            // contains.
            string error = second.GetError();
            Assert.Equal(mismatch, error.Contains(Resources.MB_Condition_ConfirmPasswordValidateCondition));
            // The length message is formatted with the control's ValidatingName and a minimum of
            // 6, which is why "abc" trips it.
            Assert.Equal(tooShort, error.Contains(string.Format(Resources.MB_Condition_LengthMinCondition, "Confirm password", 6)));
            // The scheduler's confirmation is valid exactly when the two texts are equal, whatever
            // their length.
            Assert.Equal(password == confirm, new SchedulerConfirmPasswordValidateCondition { ControlToCompare = first }.IsValidAll(confirm));
        }

        [Fact]
        public void ValidationSummaryReportsTheErrorsOfItsContainerInTabOrder()
        {
            // The summary must search nested containers too, since the name box sits inside a
            // panel.
            var container = new UserControl();
            var login = new ValidatedTextBox { TabIndex = 0, Text = "j", ValidatingName = "Login", ValidatingCondition = new LoginValidateCondition() };
            var email = new ValidatedTextBox { TabIndex = 1, Text = "john@mail.com", ValidatingName = "E-mail", ValidatingCondition = new EmailValidateCondition() };
            var name = new ValidatedTextBox { TabIndex = 2, Text = "Anna2", ValidatingName = "First name", ValidatingCondition = new FirstNameValidateCondition() };
            var panel = new Panel();
            panel.Controls.Add(name);
            // Added against tab order, so the message order shows the summary sorts by TabIndex.
            container.Controls.AddRange(new Control[] { panel, email, login });
            var summary = new ValidationSummary { ContainerControl = container };
            string message = null;
            bool valid = true;

            // IsValid shows a message box when there are errors; it is answered OK and its text is
            // captured.
            MessageBoxDriver.Answer(() => { valid = summary.IsValid(); return DialogResult.None; }, "OK", box => message = MessageBoxDriver.Message(box));
            Assert.False(valid);
            // Login (tab 0) then first name (tab 2); the valid e-mail adds nothing.
            Assert.Equal(login.GetError() + name.GetError(), message);
            name.Text = "Anna";
            login.Text = "john";
            // With every box valid, IsValid returns true.
            Assert.True(summary.IsValid());
        }

        /// <summary>
        /// Typed characters reach the inner box as WM_CHAR, as from the keyboard: the letters and
        /// the digits past the seventh are dropped.
        /// </summary>
        [Theory]
        [InlineData(typeof(ValidatedTextBox))]
        [InlineData(typeof(ValidatedComboBox))]
        public void FilteredControlsDropTheCharactersTheirConditionRefuses(Type type)
        {
            // Both control types are built the same way, so one test covers each.
            var box = (ValidatedControl)Activator.CreateInstance(type);
            box.InputCondition = new DigitInputCondition();
            // Controls[0] is the inner box that receives the keystrokes.
            Type("1a2b345678", box.Controls[0]);
            // The letters are dropped, and the last three digits go past the seven the condition
            // allows.
            Assert.Equal("1234567", box.Text);
        }

        [Theory]
        [InlineData(typeof(ValidatedTextBox))]
        [InlineData(typeof(ValidatedComboBox))]
        public void TypingRaisesTheValidatedControlsTextChanged(Type type)
        {
            var box = (ValidatedControl)Activator.CreateInstance(type);
            int changes = 0;
            box.TextChanged += delegate { changes++; };
            Type("42", box.Controls[0]);
            // Each accepted character raises the outer control's TextChanged once.
            Assert.Equal(2, changes);
        }

        internal static void Type(string text, Control control)
        {
            // WndProc is protected on Control, so it is reached through reflection.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // One message per character, with 0x0102 (WM_CHAR) and the character in wParam;
            // reading control.Handle creates the window handle if it does not exist yet.
            foreach (char c in text)
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
        }
    }
}

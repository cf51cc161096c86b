/*
 * Looks up a resource string keyed by the calling method, which is read from the stack frame above
 * this one.
 */
using System.Diagnostics;
using System.Resources;
using System.Reflection;

namespace DorbeVex.Common {
	public sealed class LocalizationService
	{
		private LocalizationService()
		{
		}
		
		public static string GetString (System.Resources.ResourceManager rm)
		{
			StackTrace stack = new StackTrace ();
			StackFrame stackFrame = stack.GetFrame (1);
			MethodBase callingMethod = stackFrame.GetMethod ();
			string className = callingMethod.DeclaringType.Name;
			// In class SR, get_Title looks up Title; elsewhere, class Menu looks up
			// Menu.get_Title. A name under four characters throws here.
			string qualifiedMethodName = callingMethod.Name.Remove (0, 4);
			string final;
			if (className == "SR")
				final = qualifiedMethodName;
			else final = className + "." + callingMethod.Name;
			return rm.GetString (final);
		}
	}
}

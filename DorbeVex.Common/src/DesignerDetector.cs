/*
 * Decides whether a component is running inside a designer. A sited component simply reports its
 * site's DesignMode flag. An unsited one is judged by walking the current call stack, looking for
 * a method declared on a type that implements IDesignerHost.
 */
using System;
using System.Diagnostics;
using System.ComponentModel.Design;     // Namespace for common designer specific types (e.g. IDesignerHost).
using System.ComponentModel;            // Namespace for Component and IComponent (used in the static method arguments).

namespace DorbeVex.Common
{
	/// <summary>
	/// Determines whether the specified component is in design mode scenario.
	/// Usage: IsComponentInDesignMode(this)
	/// Note: If this method is called from a constructor the component must call it only in case when it belongs to a parent,
	///       otherwise (no parent) it recognizes itself as being a design time component (since its parent is not given).
	/// </summary>
	public sealed class DesignerDetector
	{
		#region Static Methods
		/// <summary>
		/// Passing null throws a NullReferenceException at the Site check.
		/// </summary>
		public static bool IsComponentInDesignMode(IComponent component)
		{
			// Test whether the component is sited (under a container) and the host is in design mode (actually has a valid design mode attribute). 
			// We assume that the component is being hosted at design time by Visual Studio in case all conditions are met.
			if (component.Site != null)
				return component.Site.DesignMode;

			// Test if the component is in design mode when there is no parent site (e.g. when we have a stand-alone component that has been constructed at design time). 
			// This code test if a specific type of designer interface can be found in the stack trace.
			// Note: The first several frames are the methods from *this* class thus skip them (they obviously contain IDesignerHost interface as reference).
			StackTrace stackTrace = new StackTrace( );
			// Subtracting one means the outermost frame of the stack is never examined.
			int frameCount = stackTrace.FrameCount - 1;
			// Starting at START_FRAME skips frames 0 through 3: this method's own frame and the
			// nearest callers above it.
			for( int iFrameIndex = START_FRAME; iFrameIndex < frameCount; iFrameIndex++ )
			{
				StackFrame frame = stackTrace.GetFrame( iFrameIndex );
				System.Reflection.MethodBase method = frame.GetMethod( );

				// Compare types.
				Type type = method.DeclaringType;
				// This matches when the declaring type is IDesignerHost itself or any type that
				// implements it. The first such frame ends the search with true.
				if( sm_Interface_Match.IsAssignableFrom(type) )
					return true;
			}

			// No valid types detected - the component is not in design mode.
			return false;
		}
		#endregion

		#region Static Data
		private const int START_FRAME = 4; // number of frames done by this class.

		// Store the required type (i.e. interface) to match.
		private static readonly Type sm_Interface_Match = typeof(IDesignerHost);
		#endregion
	};
}

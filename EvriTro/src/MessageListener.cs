/*
 * Filters window messages against a fixed table of message codes. A matching message is logged
 * through SysLog.Trace and then raises OnMessage without arguments, so handlers learn only that a
 * match arrived.
 */
namespace EvriTro
{
	using DorbeVex.Common;
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public class MessageListener
	{
		/// <summary>
		/// Holds one code, so only that message reaches ReciveMessage.
		/// </summary>
		private int[] ListeningMessages = new int[] {
			1077
		};
		private MessageEventHandler onMessage;

		public event MessageEventHandler OnMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.onMessage = (MessageEventHandler)System.Delegate.Combine(this.onMessage, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.onMessage = (MessageEventHandler)System.Delegate.Remove(this.onMessage, value);
			}
		}

		private void ReciveMessage(ref Message msg)
		{
			string message = string.Format("Recive Message : Msg={0} ; WParam = {1} ; LParam = {2}", msg.Msg, msg.WParam, msg.LParam);
			SysLog.Trace(message);
			// Skips invocation when nothing is subscribed, avoiding a NullReferenceException.
			if (this.onMessage != null)
			{
				this.onMessage();
			}
		}

		public void Listen(ref Message msg)
		{
			for (int i = 0; i < this.ListeningMessages.Length; i++)
			{
				if (this.ListeningMessages[i] == msg.Msg)
				{
					this.ReciveMessage(ref msg);
					// Stops at the first match, so duplicate codes still fire once.
					break;
				}
			}
		}
	}
}

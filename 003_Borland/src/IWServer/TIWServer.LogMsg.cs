/*
 * Declares a log-message string field on the server class; it starts out null.
 */
using System;

namespace IWServer
{
	public partial class TIWServer
	{
		protected internal String FLogMsg = null;
	}
}

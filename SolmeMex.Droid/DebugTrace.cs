/*
 * Discards MvvmCross trace output: all three overloads have empty bodies, so the lazy overload
 * never calls its message factory.
 */
using System;
using Cirrious.CrossCore.Platform;

namespace SolmeMex.Droid
{
    public class DebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
        }
    }
}

/*
 * Holds two integer settings, Level and Mode, which start at zero and are read and written through
 * plain property accessors. The constructor first calls ShutdownHost, which forwards to
 * AppLifetime.p2CJriszE4WKx, then passes the new instance to wX8REG4IdFtMQS2PBor, and only after
 * that zeroes both fields.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Bootstrap
{
    partial class Bootstrapper
    {
        int level;
        int mode;

        /// <summary>
        /// NoInlining stops the JIT from inlining this member and the other marked members, so each
        /// stays a separate call with its own stack frame.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Bootstrapper()
        {
            ShutdownHost();
            wX8REG4IdFtMQS2PBor(this);
            level = 0;
            mode = 0;
        }

        public int Level
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return level;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                level = value;
            }
        }

        public int Mode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return mode;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                mode = value;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ShutdownHost()
        {
            AppLifetime.p2CJriszE4WKx();
        }
    }
}

using System;
using System.Windows.Forms;
using AxDVSVideoPlayer;
using Xunit;

namespace Tests
{
    public class AxPlayerTests
    {
        // Opens the protected AxHost hook so the test can run it with no control behind it.
        private class Player : AxCDVSVideoPlayer
        {
            public void Attach()
            {
                AttachInterfaces();
            }
        }

        private static void AssertNotCreated(string member, Action use)
        {
            var ex = Assert.Throws<AxHost.InvalidActiveXStateException>(use);
            Assert.Contains(member, ex.ToString());
        }

        [Fact]
        public void MembersThrowWhileNoControlIsAttached()
        {
            using (var player = new Player())
            {
                // Under Mono there is no COM: GetOcx() is null, so ocx stays null.
                player.Attach();

                AssertNotCreated("Duration", () => { var d = player.Duration; });
                AssertNotCreated("Mute", () => player.Mute = true);
                AssertNotCreated("Delete", () => player.Delete(0, 500));
            }
        }
    }
}

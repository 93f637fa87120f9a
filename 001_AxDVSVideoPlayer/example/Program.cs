using System;
using System.Windows.Forms;
using AxDVSVideoPlayer;
using DVSVideoPlayer;

// Uses AxCDVSVideoPlayer and prints what each member gives. Without the ActiveX control
// (always so under Mono) every member throws InvalidActiveXStateException.
static class Program
{
    [STAThread]
    static void Main()
    {
        var player = new AxCDVSVideoPlayer();
        try
        {
            player.CreateControl();
        }
        catch (Exception ex)
        {
            Console.WriteLine("CreateControl: " + ex.GetType().Name + ": " + ex.Message);
        }

        var steps = new (string, Func<object>)[]
        {
            ("get Duration", () => player.Duration),
            ("get Mute", () => player.Mute),
            ("set Mute = true", () => player.Mute = true),
            ("set ScreenMode = FullScreen", () => player.ScreenMode = EScreenMode.FullScreen),
            ("Open(\"clip.mp4\")", () => { player.Open("clip.mp4"); return "done"; }),
            ("Play()", () => { player.Play(); return "done"; }),
            ("Seek(1000)", () => { player.Seek(1000); return "done"; }),
            ("Delete(0, 500)", () => { player.Delete(0, 500); return "done"; }),
        };
        foreach (var (name, step) in steps)
        {
            try
            {
                Console.WriteLine(name + " -> " + step());
            }
            catch (Exception ex)
            {
                // Mono's message is generic; its ToString names the call kind and the member.
                var detail = ex is AxHost.InvalidActiveXStateException ? " (" + ex + ")" : "";
                Console.WriteLine(name + " -> " + ex.GetType().Name + ": " + ex.Message + detail);
            }
        }
    }
}

// Stand-in for the COM type library's interop assembly of the DVS video player (no COM under
// Mono): only the types and members that AxCDVSVideoPlayer uses, as a plain interface.
namespace DVSVideoPlayer
{
    public enum EScreenMode
    {
        Normal,
        FullScreen
    }

    public enum EPlayerState
    {
        Closed,
        Stopped,
        Playing,
        Paused
    }

    public enum ESensitive
    {
        Low,
        Medium,
        High
    }

    public interface IDVSVideoPlayer
    {
        double Duration { get; }
        double CurrentTime { get; }
        double FrameRate { get; }
        bool Mute { get; set; }
        bool IsPaused { get; }
        short UndoCount { get; }
        short RedoCount { get; }
        EScreenMode ScreenMode { get; set; }
        EPlayerState GetState { get; }
        double SaveProgress { get; }
        void Open(string fileName);
        void Play();
        void Pause();
        void Seek(double time);
        void NextFrame();
        void PrevFrame();
        void SaveFrame(string fileName);
        void Delete(double start, double finish);
        void UndoDelete();
        void RedoDelete();
        void SearchNextScene(ESensitive sens);
        void SearchPrevScene(ESensitive sens);
        void SaveVideo(string strFileName, int startTime, int duration);
        void StopSave();
        void UpdateScreen();
    }
}

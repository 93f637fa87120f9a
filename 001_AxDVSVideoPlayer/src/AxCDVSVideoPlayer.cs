/*
 * Wraps an ActiveX video player so a Windows Forms app can host it as a control and drive it from
 * C#. The constructor hands the control's class id to AxHost, which creates the COM object and
 * then calls AttachInterfaces to store it in ocx. Every property and method then forwards to ocx,
 * and each first checks that ocx is set. Until AttachInterfaces has stored an object, any call
 * throws InvalidActiveXStateException, so callers must wait until the hosted control exists before
 * using any member.
 */
namespace AxDVSVideoPlayer
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// DesignTimeVisible lets the Forms designer show the control. The Clsid attribute repeats the
    /// class id that the constructor passes to AxHost, so both must stay the same.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{44b2df07-bd45-4c04-8032-61fbc97f0eeb}")]
    public class AxCDVSVideoPlayer : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed COM interface to the hosted control, set only in AttachInterfaces. Every member
        /// reads it, and while it is null each one throws instead of forwarding.
        /// </summary>
        private DVSVideoPlayer.IDVSVideoPlayer ocx;

        /// <summary>
        /// AxHost uses this class id string to create the COM object. Nothing is attached here; ocx
        /// stays null until AttachInterfaces runs.
        /// </summary>
        public AxCDVSVideoPlayer() : 
                base("44b2df07-bd45-4c04-8032-61fbc97f0eeb")
        {
        }

        /// <summary>
        /// DispId ties this property to the control's dispatch identifier.
        /// DesignerSerializationVisibility.Hidden keeps the designer from writing its value into
        /// form code, which matters because reading it at design-serialization time could throw
        /// while no control is attached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double Duration
        {
            get
            {
                // Same guard as in every member: with no control attached, the exception carries
                // the member name and the access kind. For example, reading Duration too early
                // reports "Duration" with PropertyGet.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Duration", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is read straight from the COM object on each access and is not cached,
                // so two reads can differ if the control changes it.
                return this.ocx.Duration;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double CurrentTime
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentTime;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double FrameRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FrameRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameRate;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Mute
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Mute;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The new value goes to the control at once; the wrapper keeps no copy of it, so
                // the getter reflects whatever the control stores.
                this.ocx.Mute = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsPaused
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsPaused", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsPaused;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short UndoCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UndoCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UndoCount;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RedoCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RedoCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RedoCount;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DVSVideoPlayer.EScreenMode ScreenMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScreenMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScreenMode = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DVSVideoPlayer.EPlayerState GetState
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetState", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GetState;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(124)]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double SaveProgress
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveProgress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SaveProgress;
            }
        }
        
        public virtual void Open(string fileName)
        {
            // Method guards use MethodInvoke as the kind, which tells them apart from property
            // failures in the exception.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The file name is passed through as given; the wrapper does not check it for null,
            // existence or format.
            this.ocx.Open(fileName);
        }
        
        public virtual void Play()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Play", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Play();
        }
        
        public virtual void Pause()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Pause();
        }
        
        /// <summary>
        /// The time is a double, in the same type as Duration and CurrentTime. The wrapper does no
        /// clamping, so values outside the clip go to the control unchanged.
        /// </summary>
        public virtual void Seek(double time)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Seek", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Seek(time);
        }
        
        public virtual void NextFrame()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NextFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NextFrame();
        }
        
        public virtual void PrevFrame()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrevFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrevFrame();
        }
        
        /// <summary>
        /// The target path goes straight to the control, which decides the format and whether to
        /// overwrite.
        /// </summary>
        public virtual void SaveFrame(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveFrame(fileName);
        }
        
        /// <summary>
        /// Start and finish are passed through in the given order; the wrapper does not check that
        /// start is before finish.
        /// </summary>
        public virtual void Delete(double start, double finish)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Delete", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Delete(start, finish);
        }
        
        /// <summary>
        /// Forwards with no arguments. Whether there is anything to undo is decided by the control
        /// and is not checked here against UndoCount.
        /// </summary>
        public virtual void UndoDelete()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UndoDelete", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UndoDelete();
        }
        
        public virtual void RedoDelete()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RedoDelete", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RedoDelete();
        }
        
        /// <summary>
        /// The sensitivity enum comes from the COM type library and is passed through unchanged,
        /// like the one in SearchPrevScene.
        /// </summary>
        public virtual void SearchNextScene(DVSVideoPlayer.ESensitive sens)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SearchNextScene", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SearchNextScene(sens);
        }
        
        public virtual void SearchPrevScene(DVSVideoPlayer.ESensitive sens)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SearchPrevScene", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SearchPrevScene(sens);
        }
        
        /// <summary>
        /// Unlike the double times used by Seek and Delete, start and duration here are ints, so
        /// callers must convert, and any fractional part is lost at that point.
        /// </summary>
        public virtual void SaveVideo(string strFileName, int startTime, int duration)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveVideo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveVideo(strFileName, startTime, duration);
        }
        
        /// <summary>
        /// Forwards with no arguments; the wrapper keeps no state about whether a save is running.
        /// </summary>
        public virtual void StopSave()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopSave", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopSave();
        }
        
        /// <summary>
        /// Forwards with no arguments; the wrapper does nothing to the window on its own.
        /// </summary>
        public virtual void UpdateScreen()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UpdateScreen();
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists; it is the only place that sets ocx.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If GetOcx returns an object that does not implement IDVSVideoPlayer, the cast throws
            // and the catch leaves ocx null. Every member then throws InvalidActiveXStateException
            // instead of the cast error.
            try
            {
                // GetOcx returns the raw COM object. The cast queries it for the player interface
                // that all the forwarding calls use.
                this.ocx = ((DVSVideoPlayer.IDVSVideoPlayer)(this.GetOcx()));
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}

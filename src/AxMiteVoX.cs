/*
 * Wraps the MiteVoX ActiveX control as a Windows Forms control and turns the control's COM events
 * into .NET events. Once AxHost has created the control, AttachInterfaces stores its interface in
 * ocx. CreateSink then connects an event multicaster to the control's IMiteVoXEvents connection
 * point and keeps the cookie so DetachSink can disconnect it. Each incoming event reaches a
 * RaiseOnOn method, which invokes the matching public event with the sender and arguments it was
 * given. Until the control exists the fields stay null, and an event with no subscriber is
 * dropped.
 */
namespace AxMiteVo
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the MiteVoX ActiveX control. The CLSID here must match the one passed to the base
    /// constructor; it stands for the registered MiteVoX class's CLSID.
    /// </summary>
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{67cc6a88-78ee-41f0-9c96-71d79d973798}")]
    [DefaultEvent("OnClick")]
    public class AxMiteVoX : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; CreateSink needs it as the connection-point
        /// source.
        /// </summary>
        private MiteVo.IMiteVoX ocx = null;

        /// <summary>
        /// Built with this wrapper; calls on it are expected to surface as this wrapper's events.
        /// </summary>
        private AxMiteVoXEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Kept only so DetachSink can disconnect; stays null if CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;

        public AxMiteVoX() :
                base("67cc6a88-78ee-41f0-9c96-71d79d973798")
        {
        }

        public event EventHandler OnClick;

        public event EventHandler OnActivate;

        public event EventHandler OnDblClick;

        /// <summary>
        /// Handlers get a mutable args object, and they run in subscription order on the same
        /// object, so each sees the key as the previous handler left it.
        /// </summary>
        public event IMiteVoXEvents_OnKeyPressEventHandler OnKeyPress;

        public event EventHandler OnDeactivate;

        public event EventHandler OnDestroy;

        public event EventHandler OnPaint;

        public event EventHandler OnCreate;

        public event IMiteVoXEvents_OnAlertSelectedEventHandler OnAlertSelected;

        public event IMiteVoXEvents_OnNewAlertEventHandler OnNewAlert;

        public event IMiteVoXEvents_OnCustomMenuItemEventHandler OnCustomMenuItem;

        public event EventHandler OnWindowNameChanged;

        public event IMiteVoXEvents_OnContextSensitiveMenuItemEventHandler OnContextSensitiveMenuItem;

        public event IMiteVoXEvents_OnBeforeModalEventHandler OnBeforeModal;

        public event EventHandler OnAccountStatusChanged;

        public event IMiteVoXEvents_OnOddsMakerDebugEventHandler OnOddsMakerDebug;

        /// <summary>
        /// Uses ocx, so it depends on AttachInterfaces having stored it first. Any exception is
        /// swallowed; the wrapper then raises no control events, and cookie may stay null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxMiteVoXEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MiteVo.IMiteVoXEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If cookie is null because CreateSink failed, the call throws, and the catch swallows
        /// that too, so detaching does not raise.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If the object from GetOcx does not implement IMiteVoX, the cast throws, the exception is
        /// swallowed, and ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((MiteVo.IMiteVoX)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Like every RaiseOnOn method, this passes sender and e through unchanged and does nothing
        /// when no handler is subscribed; handlers see whatever sender the caller supplies.
        /// </summary>
        internal void RaiseOnOnClick(object sender, EventArgs e)
        {
            if ((this.OnClick != null))
            {
                this.OnClick(sender, e);
            }
        }

        internal void RaiseOnOnActivate(object sender, EventArgs e)
        {
            if ((this.OnActivate != null))
            {
                this.OnActivate(sender, e);
            }
        }

        internal void RaiseOnOnDblClick(object sender, EventArgs e)
        {
            if ((this.OnDblClick != null))
            {
                this.OnDblClick(sender, e);
            }
        }

        /// <summary>
        /// Handlers share e, so after this returns a caller can read e.key to pick up any key a
        /// handler set.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, IMiteVoXEvents_OnKeyPressEvent e)
        {
            if ((this.OnKeyPress != null))
            {
                this.OnKeyPress(sender, e);
            }
        }

        internal void RaiseOnOnDeactivate(object sender, EventArgs e)
        {
            if ((this.OnDeactivate != null))
            {
                this.OnDeactivate(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, EventArgs e)
        {
            if ((this.OnDestroy != null))
            {
                this.OnDestroy(sender, e);
            }
        }

        internal void RaiseOnOnPaint(object sender, EventArgs e)
        {
            if ((this.OnPaint != null))
            {
                this.OnPaint(sender, e);
            }
        }

        internal void RaiseOnOnCreate(object sender, EventArgs e)
        {
            if ((this.OnCreate != null))
            {
                this.OnCreate(sender, e);
            }
        }

        internal void RaiseOnOnAlertSelected(object sender, IMiteVoXEvents_OnAlertSelectedEvent e)
        {
            if ((this.OnAlertSelected != null))
            {
                this.OnAlertSelected(sender, e);
            }
        }

        internal void RaiseOnOnNewAlert(object sender, IMiteVoXEvents_OnNewAlertEvent e)
        {
            if ((this.OnNewAlert != null))
            {
                this.OnNewAlert(sender, e);
            }
        }

        internal void RaiseOnOnCustomMenuItem(object sender, IMiteVoXEvents_OnCustomMenuItemEvent e)
        {
            if ((this.OnCustomMenuItem != null))
            {
                this.OnCustomMenuItem(sender, e);
            }
        }

        internal void RaiseOnOnWindowNameChanged(object sender, EventArgs e)
        {
            if ((this.OnWindowNameChanged != null))
            {
                this.OnWindowNameChanged(sender, e);
            }
        }

        internal void RaiseOnOnContextSensitiveMenuItem(object sender, IMiteVoXEvents_OnContextSensitiveMenuItemEvent e)
        {
            if ((this.OnContextSensitiveMenuItem != null))
            {
                this.OnContextSensitiveMenuItem(sender, e);
            }
        }

        /// <summary>
        /// The tests expect e.handle to carry the control's int argument unchanged, for example
        /// 4660.
        /// </summary>
        internal void RaiseOnOnBeforeModal(object sender, IMiteVoXEvents_OnBeforeModalEvent e)
        {
            if ((this.OnBeforeModal != null))
            {
                this.OnBeforeModal(sender, e);
            }
        }

        internal void RaiseOnOnAccountStatusChanged(object sender, EventArgs e)
        {
            if ((this.OnAccountStatusChanged != null))
            {
                this.OnAccountStatusChanged(sender, e);
            }
        }

        internal void RaiseOnOnOddsMakerDebug(object sender, IMiteVoXEvents_OnOddsMakerDebugEvent e)
        {
            if ((this.OnOddsMakerDebug != null))
            {
                this.OnOddsMakerDebug(sender, e);
            }
        }
    }
}

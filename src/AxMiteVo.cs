/*
 * Hosts the ActiveX class named by the CLSID on a Windows Forms surface through AxHost. AxHost
 * calls AttachInterfaces to cast the created object to MiteVo.IStatusBarX and store it in ocx,
 * CreateSink to build an AxStatusBarXEventMulticaster and connect it with a connection-point
 * cookie, and DetachSink to disconnect that cookie. Property wrappers forward to ocx and, except
 * Enabled, throw InvalidActiveXStateException while it is null. COM callbacks enter the
 * multicaster, which calls the internal RaiseOnOn methods that invoke the public events. All three
 * overrides swallow exceptions, so failures show up only as a null ocx or silent events.
 */
namespace AxMiteVo
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using stdole;

    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{49ab7098-51e7-41b3-9833-fb5fae3eaf1f}")]
    [DefaultEvent("OnActivate")]
    public class AxStatusBarX : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; every wrapper property checks it before forwarding
        /// a call.
        /// </summary>
        private MiteVo.IStatusBarX ocx = null;

        private AxStatusBarXEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Stays null if CreateSink fails; DetachSink then throws a NullReferenceException on
        /// Disconnect, which its catch absorbs.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// The CLSID passed to the base must name the same class as the ClsidAttribute above, since
        /// AxHost creates the control from this string.
        /// </summary>
        public AxStatusBarX() :
                base("49ab7098-51e7-41b3-9833-fb5fae3eaf1f")
        {
        }

        /// <summary>
        /// Get and set forward straight to ocx.Visible and throw InvalidActiveXStateException,
        /// tagged PropertyGet or PropertySet, while ocx is null; AxBorderStyle and CtlCursor follow
        /// the same pattern.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual bool CtlVisible
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Visible;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Visible = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual MiteVo.TxActiveFormBorderStyle AxBorderStyle
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AxBorderStyle;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AxBorderStyle = value;
            }
        }

        /// <summary>
        /// Only a getter exists, so Active cannot be assigned; AlignDisabled below is read-only in
        /// the same way.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        [Browsable(false)]
        public virtual bool Active
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Active;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        [Browsable(false)]
        public virtual bool AlignDisabled
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AlignDisabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AlignDisabled;
            }
        }

        /// <summary>
        /// Unlike the other properties, Enabled never throws for a missing control; it keeps a
        /// value on the AxHost base so the setting lasts until the ActiveX object exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-514)]
        [Browsable(false)]
        public override bool Enabled
        {
            get
            {
                // Reads from the control only when it exists and PropsValid is true; otherwise the
                // host's own value is returned, so after Enabled = false before creation the
                // getter returns false from base.
                if (((ocx != null) 
                            && this.PropsValid()))
                {
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base is updated first and on every call, so the state is kept even when ocx
                // is null; the control gets the value only if it is already attached.
                base.Enabled = value;
                if ((ocx != null))
                {
                    ocx.Enabled = value;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual short CtlCursor
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlCursor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Cursor;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlCursor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Cursor = value;
            }
        }

        public event EventHandler OnActivate;

        public event EventHandler OnClick;

        public event EventHandler OnCreate;

        public event EventHandler OnDblClick;

        public event EventHandler OnDestroy;

        public event EventHandler OnDeactivate;

        public event IStatusBarXEvents_OnKeyPressEventHandler OnKeyPress;

        public event EventHandler OnPaint;

        /// <summary>
        /// Connects the sink through ocx, so it relies on AttachInterfaces having set that field;
        /// any failure here is swallowed and leaves the .NET events silent.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxStatusBarXEventMulticaster(this);
                // The cookie subscribes the sink to the control's IStatusBarXEvents connection
                // point and is what DetachSink later uses to unsubscribe.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MiteVo.IStatusBarXEvents));
            }
            catch (Exception)
            {
            }
        }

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

        protected override void AttachInterfaces()
        {
            try
            {
                // If the COM object does not implement IStatusBarX the cast throws; the catch
                // leaves ocx null, after which the throwing properties report
                // InvalidActiveXStateException.
                this.ocx = ((MiteVo.IStatusBarX)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks for subscribers first, so a COM callback with no handler attached does nothing;
        /// sender is whatever the sink passes, which is this control.
        /// </summary>
        internal void RaiseOnOnActivate(object sender, EventArgs e)
        {
            if ((this.OnActivate != null))
            {
                this.OnActivate(sender, e);
            }
        }

        internal void RaiseOnOnClick(object sender, EventArgs e)
        {
            if ((this.OnClick != null))
            {
                this.OnClick(sender, e);
            }
        }

        internal void RaiseOnOnCreate(object sender, EventArgs e)
        {
            if ((this.OnCreate != null))
            {
                this.OnCreate(sender, e);
            }
        }

        internal void RaiseOnOnDblClick(object sender, EventArgs e)
        {
            if ((this.OnDblClick != null))
            {
                this.OnDblClick(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, EventArgs e)
        {
            if ((this.OnDestroy != null))
            {
                this.OnDestroy(sender, e);
            }
        }

        internal void RaiseOnOnDeactivate(object sender, EventArgs e)
        {
            if ((this.OnDeactivate != null))
            {
                this.OnDeactivate(sender, e);
            }
        }

        internal void RaiseOnOnKeyPress(object sender, IStatusBarXEvents_OnKeyPressEvent e)
        {
            if ((this.OnKeyPress != null))
            {
                this.OnKeyPress(sender, e);
            }
        }

        internal void RaiseOnOnPaint(object sender, EventArgs e)
        {
            if ((this.OnPaint != null))
            {
                this.OnPaint(sender, e);
            }
        }
    }

    public delegate void IStatusBarXEvents_OnKeyPressEventHandler(object sender, IStatusBarXEvents_OnKeyPressEvent e);

    public class IStatusBarXEvents_OnKeyPressEvent
    {
        
        /// <summary>
        /// A handler may overwrite this; the sink copies it into the COM ref parameter when the
        /// raise call returns.
        /// </summary>
        public short key;

        public IStatusBarXEvents_OnKeyPressEvent(short key)
        {
            this.key = key;
        }
    }

    /// <summary>
    /// Implements the COM source interface for this control; each method turns a callback into a
    /// call to the parent's internal raise method.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxStatusBarXEventMulticaster : MiteVo.IStatusBarXEvents
    {
        
        private AxStatusBarX parent;

        public AxStatusBarXEventMulticaster(AxStatusBarX parent)
        {
            this.parent = parent;
        }

        public virtual void OnActivate()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnActivate(parent, e);
        }

        public virtual void OnClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnClick(parent, e);
        }

        public virtual void OnCreate()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnCreate(parent, e);
        }

        public virtual void OnDblClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDblClick(parent, e);
        }

        public virtual void OnDestroy()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDestroy(parent, e);
        }

        public virtual void OnDeactivate()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDeactivate(parent, e);
        }

        /// <summary>
        /// Same round trip as the AxMiteVoX sink: with key 13 in and a handler setting e.key to 0,
        /// COM reads 0 back through the ref parameter.
        /// </summary>
        public virtual void OnKeyPress(ref short key)
        {
            IStatusBarXEvents_OnKeyPressEvent e = new IStatusBarXEvents_OnKeyPressEvent(key);
            this.parent.RaiseOnOnKeyPress(parent, e);
            key = e.key;
        }

        public virtual void OnPaint()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnPaint(parent, e);
        }
    }
}

/*
 * Turns callbacks from the COM control's IMiteVoXEvents source interface into .NET events on an
 * AxMiteVoX host. Each callback that carries data has a delegate type and a small argument class
 * whose public fields hold the values, and callbacks without data use a new EventArgs.
 * AxMiteVoXEventMulticaster implements the interface, builds the argument object and passes it,
 * with the parent as sender, to the parent's matching RaiseOnOn method. OnKeyPress is the one
 * callback that writes a value back to COM: after the parent's call returns, it copies the
 * argument's key field into its ref parameter.
 */
namespace AxMiteVo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public delegate void IMiteVoXEvents_OnKeyPressEventHandler(object sender, IMiteVoXEvents_OnKeyPressEvent e);

    public class IMiteVoXEvents_OnKeyPressEvent
    {
        
        /// <summary>
        /// Writable so a handler can replace the key; OnKeyPress in the multicaster copies this
        /// field back to the COM caller after the parent's raise method returns.
        /// </summary>
        public short key;

        public IMiteVoXEvents_OnKeyPressEvent(short key)
        {
            this.key = key;
        }
    }

    public delegate void IMiteVoXEvents_OnAlertSelectedEventHandler(object sender, IMiteVoXEvents_OnAlertSelectedEvent e);

    public class IMiteVoXEvents_OnAlertSelectedEvent
    {
        
        public MiteVo.AlertData alert;

        public IMiteVoXEvents_OnAlertSelectedEvent(MiteVo.AlertData alert)
        {
            this.alert = alert;
        }
    }

    public delegate void IMiteVoXEvents_OnNewAlertEventHandler(object sender, IMiteVoXEvents_OnNewAlertEvent e);

    public class IMiteVoXEvents_OnNewAlertEvent
    {
        
        public MiteVo.AlertData alert;

        public IMiteVoXEvents_OnNewAlertEvent(MiteVo.AlertData alert)
        {
            this.alert = alert;
        }
    }

    public delegate void IMiteVoXEvents_OnCustomMenuItemEventHandler(object sender, IMiteVoXEvents_OnCustomMenuItemEvent e);

    public class IMiteVoXEvents_OnCustomMenuItemEvent
    {
        
        public string display;
        
        public int iD;

        /// <summary>
        /// Both values are stored as given, with no null check on display and no range check on iD.
        /// </summary>
        public IMiteVoXEvents_OnCustomMenuItemEvent(string display, int iD)
        {
            this.display = display;
            this.iD = iD;
        }
    }

    public delegate void IMiteVoXEvents_OnContextSensitiveMenuItemEventHandler(object sender, IMiteVoXEvents_OnContextSensitiveMenuItemEvent e);

    public class IMiteVoXEvents_OnContextSensitiveMenuItemEvent
    {
        
        public MiteVo.AlertData alert;
        
        public int iD;

        public IMiteVoXEvents_OnContextSensitiveMenuItemEvent(MiteVo.AlertData alert, int iD)
        {
            this.alert = alert;
            this.iD = iD;
        }
    }

    public delegate void IMiteVoXEvents_OnBeforeModalEventHandler(object sender, IMiteVoXEvents_OnBeforeModalEvent e);

    public class IMiteVoXEvents_OnBeforeModalEvent
    {
        
        /// <summary>
        /// Stored unchanged from the COM callback; nothing here converts it or checks that it is
        /// non-zero.
        /// </summary>
        public int handle;

        public IMiteVoXEvents_OnBeforeModalEvent(int handle)
        {
            this.handle = handle;
        }
    }

    public delegate void IMiteVoXEvents_OnOddsMakerDebugEventHandler(object sender, IMiteVoXEvents_OnOddsMakerDebugEvent e);

    public class IMiteVoXEvents_OnOddsMakerDebugEvent
    {
        
        public string msg;

        public IMiteVoXEvents_OnOddsMakerDebugEvent(string msg)
        {
            this.msg = msg;
        }
    }

    /// <summary>
    /// With no class interface generated, COM reaches this object only through the IMiteVoXEvents
    /// source interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMiteVoXEventMulticaster : MiteVo.IMiteVoXEvents
    {
        
        /// <summary>
        /// Set once by the constructor and used by every callback; if it were null, the first event
        /// from COM would throw a NullReferenceException inside the callback.
        /// </summary>
        private AxMiteVoX parent;

        public AxMiteVoXEventMulticaster(AxMiteVoX parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each parameterless callback allocates a fresh EventArgs and forwards it with the parent,
        /// not this sink, as sender, so handlers see the host control.
        /// </summary>
        public virtual void OnClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnClick(parent, e);
        }

        public virtual void OnActivate()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnActivate(parent, e);
        }

        public virtual void OnDblClick()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDblClick(parent, e);
        }

        /// <summary>
        /// The key arrives by reference so the event can alter it, unlike the other callbacks,
        /// which only pass data one way.
        /// </summary>
        public virtual void OnKeyPress(ref short key)
        {
            IMiteVoXEvents_OnKeyPressEvent e = new IMiteVoXEvents_OnKeyPressEvent(key);
            this.parent.RaiseOnOnKeyPress(parent, e);
            // This assignment must follow the raise call: if COM sends 65 and a handler sets e.key
            // to 0, the caller reads 0; moving it earlier would hand back 65 unchanged.
            key = e.key;
        }

        public virtual void OnDeactivate()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDeactivate(parent, e);
        }

        public virtual void OnDestroy()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnDestroy(parent, e);
        }

        public virtual void OnPaint()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnPaint(parent, e);
        }

        public virtual void OnCreate()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnCreate(parent, e);
        }

        public virtual void OnAlertSelected(MiteVo.AlertData alert)
        {
            IMiteVoXEvents_OnAlertSelectedEvent e = new IMiteVoXEvents_OnAlertSelectedEvent(alert);
            this.parent.RaiseOnOnAlertSelected(parent, e);
        }

        /// <summary>
        /// The alert callbacks wrap the AlertData as received; OnAlertSelected and OnNewAlert
        /// differ only in the argument class and the raise method they use.
        /// </summary>
        public virtual void OnNewAlert(MiteVo.AlertData alert)
        {
            IMiteVoXEvents_OnNewAlertEvent e = new IMiteVoXEvents_OnNewAlertEvent(alert);
            this.parent.RaiseOnOnNewAlert(parent, e);
        }

        public virtual void OnCustomMenuItem(string display, int iD)
        {
            IMiteVoXEvents_OnCustomMenuItemEvent e = new IMiteVoXEvents_OnCustomMenuItemEvent(display, iD);
            this.parent.RaiseOnOnCustomMenuItem(parent, e);
        }

        public virtual void OnWindowNameChanged()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnWindowNameChanged(parent, e);
        }

        public virtual void OnContextSensitiveMenuItem(MiteVo.AlertData alert, int iD)
        {
            IMiteVoXEvents_OnContextSensitiveMenuItemEvent e = new IMiteVoXEvents_OnContextSensitiveMenuItemEvent(alert, iD);
            this.parent.RaiseOnOnContextSensitiveMenuItem(parent, e);
        }

        public virtual void OnBeforeModal(int handle)
        {
            IMiteVoXEvents_OnBeforeModalEvent e = new IMiteVoXEvents_OnBeforeModalEvent(handle);
            this.parent.RaiseOnOnBeforeModal(parent, e);
        }

        public virtual void OnAccountStatusChanged()
        {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnOnAccountStatusChanged(parent, e);
        }

        public virtual void OnOddsMakerDebug(string msg)
        {
            IMiteVoXEvents_OnOddsMakerDebugEvent e = new IMiteVoXEvents_OnOddsMakerDebugEvent(msg);
            this.parent.RaiseOnOnOddsMakerDebug(parent, e);
        }
    }
}

// Stand-in for the MiteVo control's interop assembly (the type library imported for .NET), which
// can't be had here. It holds only the types and members that AxMiteVo calls; on Windows,
// reference the MiteVo.dll imported from the registered control instead.
namespace MiteVo
{

    public enum TxActiveFormBorderStyle
    {
        afbNone = 0,
        afbSingle = 1,
        afbSunken = 2,
        afbRaised = 3,
    }

    public interface IStatusBarX
    {
        bool Visible { get; set; }

        TxActiveFormBorderStyle AxBorderStyle { get; set; }

        bool Active { get; }

        bool AlignDisabled { get; }

        bool Enabled { get; set; }

        short Cursor { get; set; }
    }

    public interface IStatusBarXEvents
    {
        void OnActivate();

        void OnClick();

        void OnCreate();

        void OnDblClick();

        void OnDestroy();

        void OnDeactivate();

        void OnKeyPress(ref short key);

        void OnPaint();
    }

    public interface IMiteVoX
    {
    }

    public interface IMiteVoXEvents
    {
        void OnClick();

        void OnActivate();

        void OnDblClick();

        void OnKeyPress(ref short key);

        void OnDeactivate();

        void OnDestroy();

        void OnPaint();

        void OnCreate();

        void OnAlertSelected(AlertData alert);

        void OnNewAlert(AlertData alert);

        void OnCustomMenuItem(string display, int iD);

        void OnWindowNameChanged();

        void OnContextSensitiveMenuItem(AlertData alert, int iD);

        void OnBeforeModal(int handle);

        void OnAccountStatusChanged();

        void OnOddsMakerDebug(string msg);
    }

    public class AlertData
    {
    }
}

/*
 * Wires console handlers to a MiteVoX wrapper and a status-bar wrapper, then stands in for the
 * control by calling each wrapper's event multicaster directly, so the handlers run with no
 * registered control or window. The KeyPress handler rewrites the key, and the caller reads the
 * change back through the ref argument. Last, it reads a status-bar property with no control
 * attached and prints the exception that access raises.
 */
namespace AxMiteVo.Example
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Subscribes to both wrappers, then plays the control's part by calling each wrapper's event
    /// multicaster as the ActiveX control calls its sink.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// AxHost wrappers must be created on a single-threaded apartment thread, so the
        /// constructors below need this attribute.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            AxMiteVoX miteVoX = new AxMiteVoX();
            AxStatusBarX statusBarX = new AxStatusBarX();
            MiteVo.AlertData alert = new MiteVo.AlertData();

            miteVoX.OnKeyPress += (sender, e) =>
            {
                Console.WriteLine("{0}.OnKeyPress: key '{1}', changed to 'Y'", sender.GetType().Name, (char)e.key);
                e.key = (short)'Y';
            };
            // AlertData defines no equality operator, so == compares references and prints True
            // only when the handler receives the same object passed to OnNewAlert below.
            miteVoX.OnNewAlert += (sender, e) => Console.WriteLine("{0}.OnNewAlert: the control's alert: {1}", sender.GetType().Name, e.alert == alert);
            miteVoX.OnAlertSelected += (sender, e) => Console.WriteLine("{0}.OnAlertSelected: the control's alert: {1}", sender.GetType().Name, e.alert == alert);
            miteVoX.OnCustomMenuItem += (sender, e) => Console.WriteLine("{0}.OnCustomMenuItem: '{1}', id {2}", sender.GetType().Name, e.display, e.iD);
            miteVoX.OnContextSensitiveMenuItem += (sender, e) => Console.WriteLine("{0}.OnContextSensitiveMenuItem: the control's alert: {1}, id {2}", sender.GetType().Name, e.alert == alert, e.iD);
            miteVoX.OnOddsMakerDebug += (sender, e) => Console.WriteLine("{0}.OnOddsMakerDebug: '{1}'", sender.GetType().Name, e.msg);
            statusBarX.OnClick += (sender, e) => Console.WriteLine("{0}.OnClick", sender.GetType().Name);

            AxMiteVoXEventMulticaster miteVoXSink = new AxMiteVoXEventMulticaster(miteVoX);
            // 'y' goes in and the handler above replaces it with 'Y', so 'Y' is expected back
            // through the ref argument.
            short key = (short)'y';
            miteVoXSink.OnKeyPress(ref key);
            Console.WriteLine("key written back to the control: '{0}'", (char)key);
            miteVoXSink.OnNewAlert(alert);
            miteVoXSink.OnAlertSelected(alert);
            miteVoXSink.OnCustomMenuItem("Export", 7);
            miteVoXSink.OnContextSensitiveMenuItem(alert, 12);
            miteVoXSink.OnOddsMakerDebug("odds recomputed");
            new AxStatusBarXEventMulticaster(statusBarX).OnClick();

            try
            {
                Console.WriteLine(statusBarX.CtlVisible);
            }
            catch (AxHost.InvalidActiveXStateException ex)
            {
                Console.WriteLine("AxStatusBarX.CtlVisible with no control attached: {0}: {1}", ex.GetType().Name, ex.Message);
            }
        }
    }
}

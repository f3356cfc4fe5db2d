/*
 * Checks the two wrappers with no registered control. Each test builds a wrapper and its event
 * multicaster, subscribes handlers that record names into a list, calls the multicaster's sink
 * methods as the control would, and asserts the recorded order and arguments. Handlers also assert
 * that the sender is the wrapper itself, so a multicaster passing any other sender fails inside
 * the handler. A separate test confirms that control-backed properties need a created control,
 * while Enabled works without one.
 */
namespace AxMiteVo.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives the wrappers through their event multicasters as the ActiveX control drives its sink.
    /// </summary>
    public class AxMiteVoTests
    {
        /// <summary>
        /// Key 121 is 'y' and 89 is 'Y': the handler records the incoming 121 and writes 89, which
        /// the multicaster must copy back into the ref argument for the final assertion to pass.
        /// </summary>
        [Fact]
        public void StatusBarXEventsReachOwnHandlersWithWrapperAsSenderAndKeyWrittenBack()
        {
            AxStatusBarX wrapper = new AxStatusBarX();
            AxStatusBarXEventMulticaster sink = new AxStatusBarXEventMulticaster(wrapper);
            List<string> raised = new List<string>();
            // Returns a fresh handler per name, so the list shows which event fired, not merely
            // that one did.
            Func<string, EventHandler> handler = name => (sender, e) => { Assert.Same(wrapper, sender); raised.Add(name); };
            wrapper.OnActivate += handler("OnActivate");
            wrapper.OnClick += handler("OnClick");
            wrapper.OnCreate += handler("OnCreate");
            wrapper.OnDblClick += handler("OnDblClick");
            wrapper.OnDestroy += handler("OnDestroy");
            wrapper.OnDeactivate += handler("OnDeactivate");
            wrapper.OnPaint += handler("OnPaint");
            wrapper.OnKeyPress += (sender, e) => { Assert.Same(wrapper, sender); raised.Add("OnKeyPress " + e.key); e.key = 89; };

            sink.OnActivate();
            sink.OnClick();
            sink.OnCreate();
            sink.OnDblClick();
            sink.OnDestroy();
            sink.OnDeactivate();
            sink.OnPaint();
            short key = 121;
            sink.OnKeyPress(ref key);

            // The expected list follows call order, so it also checks that each sink method
            // reaches its own event and no other.
            Assert.Equal(new[] { "OnActivate", "OnClick", "OnCreate", "OnDblClick", "OnDestroy", "OnDeactivate", "OnPaint", "OnKeyPress 121" }, raised);
            Assert.Equal(89, key);
        }

        /// <summary>
        /// With no handlers subscribed, the raise methods skip the invocation, so nothing throws
        /// and key keeps 121.
        /// </summary>
        [Fact]
        public void StatusBarXEventsWithoutHandlerAreDroppedAndKeyKept()
        {
            AxStatusBarXEventMulticaster sink = new AxStatusBarXEventMulticaster(new AxStatusBarX());
            short key = 121;

            sink.OnClick();
            sink.OnKeyPress(ref key);

            Assert.Equal(121, key);
        }

        /// <summary>
        /// The wrapper is never put on a form, so no control is created, and each property that
        /// goes to the control is expected to throw InvalidActiveXStateException for reads and
        /// writes alike.
        /// </summary>
        [Fact]
        public void StatusBarXPropertiesWithoutControlThrowAndEnabledKeepsBaseValue()
        {
            AxStatusBarX wrapper = new AxStatusBarX();

            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.CtlVisible);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.CtlVisible = true);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.AxBorderStyle);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.AxBorderStyle = MiteVo.TxActiveFormBorderStyle.afbSingle);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.CtlCursor);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.CtlCursor = 1);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.Active);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.AlignDisabled);

            // Enabled is expected to be served by the base control rather than the ActiveX
            // control, so it works with none attached.
            wrapper.Enabled = false;

            Assert.False(wrapper.Enabled);
        }

        /// <summary>
        /// Covers all sixteen MiteVoX events in their interface order, with each argument kind:
        /// object references, strings, ints and the ref key.
        /// </summary>
        [Fact]
        public void MiteVoXEventsReachOwnHandlersWithWrapperAsSenderAndArgumentsUnchanged()
        {
            AxMiteVoX wrapper = new AxMiteVoX();
            AxMiteVoXEventMulticaster sink = new AxMiteVoXEventMulticaster(wrapper);
            MiteVo.AlertData alert = new MiteVo.AlertData();
            List<string> raised = new List<string>();
            // record holds the shared sender check, so typed handlers reuse it and only build
            // their own entry text.
            Action<object, string> record = (sender, name) => { Assert.Same(wrapper, sender); raised.Add(name); };
            Func<string, EventHandler> handler = name => (sender, e) => record(sender, name);
            wrapper.OnClick += handler("OnClick");
            wrapper.OnActivate += handler("OnActivate");
            wrapper.OnDblClick += handler("OnDblClick");
            wrapper.OnKeyPress += (sender, e) => { record(sender, "OnKeyPress " + e.key); e.key = 89; };
            wrapper.OnDeactivate += handler("OnDeactivate");
            wrapper.OnDestroy += handler("OnDestroy");
            wrapper.OnPaint += handler("OnPaint");
            wrapper.OnCreate += handler("OnCreate");
            // Assert.Same checks that the very AlertData instance arrives, not a copy.
            wrapper.OnAlertSelected += (sender, e) => { Assert.Same(alert, e.alert); record(sender, "OnAlertSelected"); };
            wrapper.OnNewAlert += (sender, e) => { Assert.Same(alert, e.alert); record(sender, "OnNewAlert"); };
            wrapper.OnCustomMenuItem += (sender, e) => record(sender, "OnCustomMenuItem " + e.display + " " + e.iD);
            wrapper.OnWindowNameChanged += handler("OnWindowNameChanged");
            wrapper.OnContextSensitiveMenuItem += (sender, e) => { Assert.Same(alert, e.alert); record(sender, "OnContextSensitiveMenuItem " + e.iD); };
            wrapper.OnBeforeModal += (sender, e) => record(sender, "OnBeforeModal " + e.handle);
            wrapper.OnAccountStatusChanged += handler("OnAccountStatusChanged");
            wrapper.OnOddsMakerDebug += (sender, e) => record(sender, "OnOddsMakerDebug " + e.msg);

            sink.OnClick();
            sink.OnActivate();
            sink.OnDblClick();
            short key = 121;
            sink.OnKeyPress(ref key);
            sink.OnDeactivate();
            sink.OnDestroy();
            sink.OnPaint();
            sink.OnCreate();
            sink.OnAlertSelected(alert);
            sink.OnNewAlert(alert);
            sink.OnCustomMenuItem("Export", 7);
            sink.OnWindowNameChanged();
            sink.OnContextSensitiveMenuItem(alert, 12);
            sink.OnBeforeModal(4660);
            sink.OnAccountStatusChanged();
            sink.OnOddsMakerDebug("recomputed");

            // Numbers in the entries, such as 7, 12 and 4660, show that the int arguments reach
            // the handlers unchanged.
            Assert.Equal(new[] { "OnClick", "OnActivate", "OnDblClick", "OnKeyPress 121", "OnDeactivate", "OnDestroy", "OnPaint", "OnCreate", "OnAlertSelected", "OnNewAlert", "OnCustomMenuItem Export 7", "OnWindowNameChanged", "OnContextSensitiveMenuItem 12", "OnBeforeModal 4660", "OnAccountStatusChanged", "OnOddsMakerDebug recomputed" }, raised);
            Assert.Equal(89, key);
        }
    }
}

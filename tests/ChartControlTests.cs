/*
 * Checks the wrappers around the GraphX ActiveX control. The AxGraphX tests call
 * AxGraphXEventMulticaster directly and check what its handlers receive, including a ref argument
 * written back to the caller. They also check that GraphXControl can be built and disposed without
 * a live control, though calls to the control then throw. The EventProvider tests give
 * IMainXEvents_EventProvider a fake that is both connection point container and connection point
 * and records each lookup, each advised sink by cookie and each unadvised cookie. Subscription,
 * removal and Dispose can then be traced cookie by cookie.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxGraphDisplayX;
using Belbeno.Oik.GraphXWrap;
using GraphDisplayX;
using Xunit;

namespace Tests
{
    public class AxGraphXEventTests
    {
        [Fact]
        public void KeyPressHandlerChangesTheKeyThatGoesBackToTheControl()
        {
            var ax = new AxGraphX();
            object sender = null;
            // The handler records the sender and overwrites the key, so the test can check that
            // both pass through the multicaster.
            ax.OnKeyPress += (s, e) => { sender = s; e.key = 65; };
            short key = 97;

            // Key is passed by ref: it starts at 97, the handler sets 65, and the multicaster must
            // copy the handler's value back, so key reads 65 afterwards.
            new AxGraphXEventMulticaster(ax).OnKeyPress(ref key);

            Assert.Equal(65, key);
            // The sender seen by the handler is the AxGraphX itself, not the multicaster.
            Assert.Same(ax, sender);
        }

        [Fact]
        public void UpdateValuesReachTheHandler()
        {
            var ax = new AxGraphX();
            AxGraphDisplayX.IMainXEvents_OnUpdateEvent got = null;
            ax.OnUpdate += (s, e) => got = e;

            new AxGraphXEventMulticaster(ax).OnUpdate(1f, 2f, 3f, 4f, 5f);

            // The five floats arrive in argument order as uDGHour, uDGHourMin, uDGHourMax,
            // uDGCurrent and factCurrent.
            Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f }, new[] { got.uDGHour, got.uDGHourMin, got.uDGHourMax, got.uDGCurrent, got.factCurrent });
        }

        [Fact]
        public void GraphXControlBuildsWithoutOcxStateAndNeedsTheLiveControl()
        {
            using (var control = new GraphXControl())
            {
                // SetCid needs the ActiveX control, which was never created here, so AxHost
                // throws; construction and Dispose alone succeed.
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.SetCid(7));
            }
        }
    }

    public class EventProviderTests
    {
        /// <summary>
        /// Implementing both interfaces lets the provider look up the connection point on this
        /// object and get the same object back.
        /// </summary>
        sealed class FakeConnectionPoint : IConnectionPoint, IConnectionPointContainer
        {
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            public readonly List<int> Unadvised = new List<int>();
            public int Lookups;
            /// <summary>
            /// Cookies are handed out from 100 upward, so the first subscription gets 100 and the
            /// second gets 101.
            /// </summary>
            int _next = 100;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Lookups++;
                // Fails the test if the provider asks for any interface other than IMainXEvents.
                Assert.Equal(typeof(IMainXEvents).GUID, riid);
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = _next++;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Unadvised.Add(dwCookie);
                Sinks.Remove(dwCookie);
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void EachSubscriptionAdvisesItsOwnSinkAndRemovalUnadvisesThatCookie()
        {
            var point = new FakeConnectionPoint();
            var provider = new IMainXEvents_EventProvider(point);
            var clicks = 0;
            float hour = 0;
            IMainXEvents_OnClickEventHandler onClick = () => clicks++;
            GraphDisplayX.IMainXEvents_OnUpdateEventHandler onUpdate = (a, b, c, d, e) => hour = a;

            provider.add_OnClick(onClick);
            provider.add_OnUpdate(onUpdate);

            // Two subscriptions share one lookup, because the provider keeps the connection point
            // after the first FindConnectionPoint.
            Assert.Equal(1, point.Lookups);
            Assert.Equal(2, point.Sinks.Count);
            var clickSink = (IMainXEvents_SinkHelper)point.Sinks[100];
            var updateSink = (IMainXEvents_SinkHelper)point.Sinks[101];
            Assert.Equal(100, clickSink.m_dwCookie);
            // Each sink forwards only the event it was added for: the click sink ignores OnUpdate
            // with 9, so hour ends as 3 from the update sink, and clicks is 1.
            clickSink.OnClick();
            clickSink.OnUpdate(9f, 0, 0, 0, 0);
            updateSink.OnUpdate(3f, 0, 0, 0, 0);
            Assert.Equal(1, clicks);
            Assert.Equal(3f, hour);

            // A new delegate instance matches no subscription, so nothing is unadvised.
            provider.remove_OnUpdate((a, b, c, d, e) => { });
            Assert.Empty(point.Unadvised);

            // Removing the original click delegate unadvises exactly its own cookie, 100.
            provider.remove_OnClick(onClick);
            Assert.Equal(new[] { 100 }, point.Unadvised);

            // The remaining subscription keeps the connection point: no new lookup.
            provider.add_OnClick(onClick);
            Assert.Equal(1, point.Lookups);
            // The re-added click gets a fresh sink with cookie 102, and 101 is still advised, so
            // the count is back to 2.
            Assert.Equal(2, point.Sinks.Count);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkStillSubscribed()
        {
            var point = new FakeConnectionPoint();
            var provider = new IMainXEvents_EventProvider(point);
            provider.add_OnClick(() => { });
            provider.add_OnUpdate((a, b, c, d, e) => { });

            // The double is no COM object, so releasing it throws once every sink is unadvised.
            Assert.Throws<ArgumentException>(() => provider.Dispose());

            // Cookies are unadvised in subscription order before the throw comes through, and no
            // sink is left.
            Assert.Equal(new[] { 100, 101 }, point.Unadvised);
            Assert.Empty(point.Sinks);
        }
    }
}

/*
 * Drives the game-server connection end to end from Lua. The constructor starts the game, points
 * GAME_SERVER_HOST at loopback and loads Lua helpers that connect, send id-7 messages and collect
 * the echoed bodies in the Lua table received. Each test then runs engine frames with RunUntil
 * while the real socket threads talk to a local GameServerStandIn. It checks both the Lua side
 * (received and the reconnection counters) and the server's Accepted and Received counts. Dispose
 * closes a live connection before it disposes the server and clears the variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ElteZo;
using ElteZo.Item;
using GameServer;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The game-server connection through the game's own classes, as Lua calls them: the game starts as the player
	/// starts it (the player's own setup), Lua calls MelteNoSystem's StartSocketConnect, sendData,
	/// CloseSocketConnect, and the shipped Lua handlers (MsgDecoder, MsgManager) get what the game-server stand-in
	/// echoes. The setting GAME_SERVER_HOST points the connection at 127.0.0.1; the socket threads are real.
	/// </summary>
	public class SocketTests : PlayerGameTest
	{
		/// <summary>
		/// Upper bound passed to Engine.RunUntil by every RunUntil wait in this class.
		/// </summary>
		const int Budget = 1000;
		/// <summary>
		/// Created per test instance, so each test has its own listener and its own Accepted and
		/// Received counts; its Port is what Lua's connect is given.
		/// </summary>
		readonly GameServerStandIn server = new GameServerStandIn();
		readonly LuaState lua;

		public SocketTests()
		{
			// Runs before the Lua state is fetched below, since that state comes from the started
			// game's ULuaManager.
			StartGame();
			// Set before any connect call, so StartSocketConnect targets the local listener on
			// 127.0.0.1.
			Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
			lua = ULuaManager.instance.GetState();
			// Gives Lua a per-test cache file under PersistentPath as the global cacheFile, which
			// connect passes as StartSocketConnect's third argument.
			lua["cacheFile"] = Path.Combine(PersistentPath, "ipcache");
			// Handler 7 appends each body to received, a 1-based Lua array. The send helper
			// prefixes the body with 7 packed as a big-endian 4-byte unsigned integer ('>I4'), so
			// the echoed message reaches handler 7.
			lua.DoString(@"
require 'MsgDecoder'
require 'MsgManager'
require 'LoginController'
received = {}
MsgManager.handlers[7] = function(msg) received[#received + 1] = msg.body end
function connect(port) return MelteNo.MelteNoSystem.Instance:StartSocketConnect('game-server', port, cacheFile) end
function send(body) MelteNo.MelteNoSystem.Instance:sendData(string.pack('>I4', 7) .. body) end
", "SocketTests.lua");
		}

		public override void Dispose()
		{
			// Closes the client before the server is disposed; skipped when no net behaviour
			// exists, as when a test ended before connecting.
			if (Services.GetNetBehaviour() != null) MelteNo.MelteNoSystem.Instance.CloseSocketConnect();
			server.Dispose();
			// Cleared so that later tests in the same process do not inherit the loopback host.
			Environment.SetEnvironmentVariable("GAME_SERVER_HOST", null);
			base.Dispose();
		}

		/// <summary>Runs frames until cond holds, each frame at least 5 ms of real time, so that the socket threads keep pace.</summary>
		static bool RunUntil(Func<bool> cond)
		{
			// cond is checked before the sleep, so a condition that already holds returns on the
			// first frame without waiting.
			return Engine.RunUntil(() => { if (cond()) return true; Thread.Sleep(5); return false; }, Budget);
		}

		/// <summary>
		/// Looked up on every access rather than cached, because it is null until a connection has
		/// been started.
		/// </summary>
		static YMNetwork Net { get { return Services.GetNetBehaviour(); } }

		int Received { get { return (int)Convert.ToDouble(lua.DoString("return #received", "count")[0]); } }

		/// <summary>
		/// i is a 1-based Lua index: Body(1) is the first message received.
		/// </summary>
		string Body(int i) { return (string)lua.DoString("return received[" + i + "]", "body")[0]; }

		[Fact]
		public void TwoMessagesComeBackToTheLuaHandler()
		{
			lua.DoString("connect(" + server.Port + ")", "connect");
			Assert.True(RunUntil(() => Net != null && Net.IsConnected()));

			// In the C# literal, \\0 becomes the Lua escape \0, so the second body carries a zero
			// byte that must survive packing, the socket and the decoder intact.
			lua.DoString("send('hello') send('world \\0 bytes')", "send");
			// Waits until both echoes are in Lua; Body(1) and Body(2) then show that they arrived
			// in send order.
			Assert.True(RunUntil(() => Received == 2));
			Assert.Equal("hello", Body(1));
			Assert.Equal("world \0 bytes", Body(2));
			// Both messages reached the server over a single accepted connection.
			Assert.Equal(2, server.Received.Count);
			Assert.Equal(1, server.Accepted);
		}

		[Fact]
		public void DroppedConnectionReconnectsAndCloseDoesNot()
		{
			lua.DoString("connect(" + server.Port + ")" + @"
reconnection = { replays = 0, connects = 0 }
function reconnection:NotifyReplayStart() self.replays = self.replays + 1 end
function reconnection:NotifyConnectSuc() self.connects = self.connects + 1 end
function reconnection:NotifyReplayLoginSuc() end
MelteNo.MelteNoSystem.Instance:RegisterReconnection(FennoDor.NetWork.LuaReconnectionProxy.New(reconnection, 'SocketTests'))
", "connect");
			Assert.True(RunUntil(() => Net != null && Net.IsConnected()));

			server.DropConnections();
			// NetworkStateHandler's automatic retry: the Lua listener sees the replay start, then the new connection.
			Assert.True(RunUntil(() => (string)lua.DoString("return reconnection.replays .. ' ' .. reconnection.connects", "reconnection")[0] == "1 1"));
			Assert.True(Net.IsConnected());
			// A second accept shows that the retry opened a fresh connection; nothing was sent
			// before the drop, so the next echo is Body(1).
			Assert.Equal(2, server.Accepted);
			lua.DoString("send('again')", "send");
			Assert.True(RunUntil(() => Received == 1));
			Assert.Equal("again", Body(1));

			lua.DoString("MelteNo.MelteNoSystem.Instance:CloseSocketConnect()", "close");
			// 100 frames must pass with no new accept and no connection. A false result means the
			// condition never held, so unlike the drop, a deliberate close starts no retry.
			Assert.False(Engine.RunUntil(() => { Thread.Sleep(5); return server.Accepted > 2 || Net.IsConnected(); }, 100));
			Assert.False(Net.IsConnected());
			Assert.Equal(2, server.Accepted);
		}

		[Fact]
		public void NothingListeningReportsFailureThroughTheStateListener()
		{
			// Port 0 makes the OS pick a free port; stopping the listener right away leaves a port
			// where a connection attempt finds nothing listening.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int deadPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			// Reconnect is turned off in the same chunk as connect, so the failure stays reported
			// instead of being retried.
			lua.DoString("connect(" + deadPort + ") MelteNo.MelteNoSystem.Instance:GetNetStateHandler().EnableReconnect = false", "connect");
			Assert.True(RunUntil(() => Net != null && Net.Error));
			// 30 more frames check that the error persists rather than being cleared.
			Engine.Run(30);
			Assert.True(Net.Error);
			Assert.False(Net.IsConnected());
			Assert.Equal(EConnectState.ENotConnected, Net.ConnectState);
		}

		[Fact]
		public void AfterThreeRetriesTheDialogReconnectsThroughLua()
		{
			// The same free-then-closed port, but with reconnect left on, so the automatic retries
			// run and fail.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			lua.DoString("connect(" + port + ")" + @"
reconnection = { replays = 0, connects = 0 }
function reconnection:NotifyReplayStart() self.replays = self.replays + 1 end
function reconnection:NotifyConnectSuc() self.connects = self.connects + 1 end
function reconnection:NotifyReplayLoginSuc() end
MelteNo.MelteNoSystem.Instance:RegisterReconnection(FennoDor.NetWork.LuaReconnectionProxy.New(reconnection, 'SocketTests'))
", "connect");
			FennoDor.NetWork.NetworkStateHandler handler = MelteNo.MelteNoSystem.Instance.GetNetStateHandler();
			// Waits for the reconnect dialog; at that point the listener must show three replay
			// starts and no connect success, that is, three failed automatic retries.
			Assert.True(RunUntil(() => handler.hasPopPanel()));
			Assert.Equal("3 0", lua.DoString("return reconnection.replays .. ' ' .. reconnection.connects", "reconnection")[0]);
			// the retries' waiting panel shows after its delay and closes once the dialog's tween has played
			PopManager stagePops = ((BaseStage)SystemManager.GetInstance().GetStage()).PopMgr;
			Func<bool> waiting = () => stagePops.GetTopPopLayout() != null && stagePops.GetTopPopLayout().resName == "timeloading";
			Assert.True(RunUntil(waiting));
			// Once the waiting panel has appeared, it must close within 60 frames.
			Assert.True(Engine.RunUntil(() => !waiting(), 60));

			// the server is up again and the player answers "reconnect": Lua's LoginController.HandleReconnect
			using (GameServerStandIn again = new GameServerStandIn(port))
			{
				// The dialog is looked up by its id, and the test waits for its prefab to be
				// instantiated before clicking.
				ElteZo.Item.PopLayout shown = SystemManager.GetInstance().PopManager.FindFirstPopLayoutByID("NetworkStateHandler@reconnectDialog");
				Assert.True(RunUntil(() => shown.prefab_GameObject != null));
				GameObject confirm = shown.prefab_GameObject.GetComponent<FramePlugins.GameObjectList>().Find("confirm");
				// Sends a pointer-click event straight to the confirm button, as the player's tap
				// would.
				ExecuteEvents.Execute(confirm, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
				// "4 1": the click starts a fourth replay, and this time the connection succeeds
				// against the new server on the same port.
				Assert.True(RunUntil(() => (string)lua.DoString("return reconnection.replays .. ' ' .. reconnection.connects", "reconnection")[0] == "4 1"));
				Assert.True(Net.IsConnected());
				Assert.Equal(1, again.Accepted);
				// Closed before the using block disposes this server.
				MelteNo.MelteNoSystem.Instance.CloseSocketConnect();
			}
		}
	}
}

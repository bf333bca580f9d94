/*
 * Exercises the core framework on its own: GameModel fields and their change events, EventManager
 * bindings matched by argument types, frame-driven paths and easing, the finite state machine, a
 * model-bound item pool and the translation fallback. Tests that use frames reset the static
 * PlayerLoop first and advance it only through PlayerLoop.Frame.
 */
using System.Collections.Generic;
using System.Reflection;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Events;
using org.ElvoMex.Core.FiniteStateMachine;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Core.Path;
using org.ElvoMex.Tools.Lists;
using SolreTec;
using UnityEngine;
using Xunit;

public class CoreTests
{
	[Fact]
	public void SetRaisesOnKeyChangedToTypedAndUntypedHandlers()
	{
		var model = new GameModel(new() { { "Score", 1 } });
		var log = new List<string>();
		model.EventManager.Bind("OnScoreChanged", () => log.Add("untyped"));
		model.EventManager.Bind<int>("OnScoreChanged", v => log.Add("int " + v));
		model.EventManager.Bind<string>("OnScoreChanged", v => log.Add("string " + v));
		model.Set("Score", 5);
		model.Refresh("Score");
		// Each Set or Refresh raises OnScoreChanged once to the untyped handler and then the int
		// handler, in bind order; the string handler never runs, because an int value does not
		// match its type.
		Assert.Equal(new[] { "untyped", "int 5", "untyped", "int 5" }, log);
		Assert.Equal(5L, model.GetLong("Score"));
		Assert.Equal(7, model.Get("Missing", 7));
		// A stored value of another type gives the default, as a missing key does.
		Assert.Null(model.Get("Score", (string)null));
	}

	[Fact]
	public void EventsCarrySeveralArgumentsAndUnBind()
	{
		var events = new EventManager();
		var log = new List<string>();
		void Five(int a, long b, float c, string d, bool e) => log.Add($"{a} {b} {c} {d} {e}");
		void Once() { log.Add("once"); events.UnBind("E", Once); }
		events.Bind<int, long, float, string, bool>("E", Five);
		events.Bind("E", Once);
		events.Bind<int, long>("E", (a, b) => log.Add("two"));
		// The <int, long> handler never fires, because a five-argument Invoke reaches only
		// handlers bound with the same five types; Once unbinds itself in the middle of this
		// Invoke, and the null string prints as nothing, hence the double space.
		events.Invoke("E", 1, 2L, 0.5f, (string)null, true);
		events.Invoke("E", 3, 4L, 1.5f, "x", false);
		events.UnBind<int, long, float, string, bool>("E", Five);
		events.Invoke("E", 5, 6L, 2.5f, "y", true);
		Assert.Equal(new[] { "1 2 0.5  True", "once", "3 4 1.5 x False" }, log);
	}

	[Fact]
	public void PathStepsAndEasingFollowFrameTime()
	{
		PlayerLoop.Reset();
		var tool = new GameObject("tool").AddComponent<MonoBehaviourTool>();
		var log = new List<string>();
		// The easing samples 10 × t over its second, one sample per 0.25 s frame: 0, 2.5, 5 and
		// 7.5 within five frames, then 10 and B in the sixth.
		EasingPath.EasingLinear(tool.Path.Action(() => log.Add("A")).Wait(0.5f), 1f, 0, 10, v => log.Add(v.ToString()))
			.Action(() => log.Add("B"));
		var stopped = 0;
		var other = tool.CreateNewPath().Wait(5f).Action(() => log.Add("never")).Stop(() => stopped++, true);
		for (var i = 0; i < 5; i++) PlayerLoop.Frame(0.25f);
		Assert.Equal(new[] { "A", "0", "2.5", "5", "7.5" }, log);
		// The second StopPath does nothing more: the stop callback counts once, and the path's
		// Action never ran.
		other.StopPath();
		other.StopPath();
		PlayerLoop.Frame(0.25f);
		Assert.Equal(new[] { "A", "0", "2.5", "5", "7.5", "10", "B" }, log);
		Assert.Equal(1, stopped);
		Assert.False(tool.Path.IsPlaying);
	}

	public class StateA : FsmState
	{
		public readonly List<string> Log = new();
		public StateA()
		{
			AddEnter(() => Log.Add("enter " + StateName));
			AddExit(() => Log.Add("exit " + StateName));
			Bind<int, bool>("Hit", (v, _) => Log.Add(StateName + " hit " + v));
		}
	}

	public class StateB : StateA
	{
		public override string StateName => "B";
	}

	[Fact]
	public void FsmChangesStatesAndSendsEventsToTheCurrentOne()
	{
		var fsm = new FSM();
		var a = new StateA();
		var b = new StateB();
		fsm.Add(a);
		fsm.Add(b);
		fsm.Change("StateA");
		fsm.Invoke("Hit", 1, true);
		// A state reaches its machine through Parent; after the change Hit goes only to B, so a
		// logs no second hit.
		a.Parent.Change("B");
		fsm.Invoke("Hit", 2, true);
		Assert.Equal(new[] { "enter StateA", "StateA hit 1", "exit StateA" }, a.Log);
		Assert.Equal(new[] { "enter B", "B hit 2" }, b.Log);
		Assert.Equal("B", fsm.CurrentName);
	}

	public class NameItem : MonoBehaviour, IPoolableItem<string>
	{
		public string Data;
		public GameObject GameObject => gameObject;
		public void SetData(string data, int index) => Data = index + ":" + data;
	}

	public class NameList : ItemsListPoolReactive<NameItem, string>
	{
		protected override string Field => "Names";
		protected override void UpdateList() => RefreshList(Model.Get("Names", new List<string>()));
	}

	[Fact]
	public void ReactiveListShowsTheModelField()
	{
		PlayerLoop.Reset();
		var model = GameModel.Current = new GameModel(new());
		var prefab = new GameObject("item").AddComponent<NameItem>();
		var list = new GameObject("list").AddComponent<NameList>();
		// _prefab is private to the generic base class, so it must be looked up on that type;
		// GetField on NameList would not find it.
		typeof(ItemsListPool<NameItem, string>).GetField("_prefab", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, prefab);
		PlayerLoop.Frame(0.1f);
		model.Set("Names", new List<string> { "a", "b" });
		model.Set("Names", new List<string> { "c" });
		var shown = new List<string>();
		for (var i = 0; i < list.transform.childCount; i++)
		{
			var item = list.transform.GetChild(i).GetComponent<NameItem>();
			shown.Add(item.Data + (item.gameObject.activeSelf ? "" : " hidden"));
		}
		// The shorter list reuses the first item and hides the second, which keeps its old data
		// instead of being removed.
		Assert.Equal(new[] { "0:c", "1:b hidden" }, shown);
	}

	[Fact]
	public void MissingTranslationShowsTheKey()
	{
		Assert.Equal("no.such.key", Text.Get("no.such.key"));
	}
}

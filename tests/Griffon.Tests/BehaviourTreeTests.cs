using System.Collections.Generic;
using BehaviourTreeAI;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	public class BehaviourTreeTests : EngineTest
	{
		// An action that answers the statuses it is given, one an update (the last one repeats).
		class Scripted : ActionNode
		{
			readonly Queue<BehaviourTreeStatus> m_next;
			BehaviourTreeStatus m_last;
			public int Updates;
			public Scripted(params BehaviourTreeStatus[] statuses) { m_next = new Queue<BehaviourTreeStatus>(statuses); m_last = statuses[0]; }
			protected override BehaviourTreeStatus UpdateActionNodeBehaviour()
			{
				Updates++;
				if (m_next.Count > 0) m_last = m_next.Dequeue();
				return m_last;
			}
		}

		class Gate : DecoratorNode
		{
			public bool Open;
			public Gate(BaseNode node) : base(node) { }
			protected override bool CanExecute() { return Open; }
		}

		const BehaviourTreeStatus S = BehaviourTreeStatus.SUCCESS, F = BehaviourTreeStatus.FAILURE, R = BehaviourTreeStatus.RUNNING;

		static T Compose<T>(T node, params BaseNode[] children) where T : CompositeNode
		{
			for (uint i = 0; i < children.Length; ++i) node.SetChildNode(i, children[i]);
			return node;
		}

		static BaseNode MobTree(Scripted guard, Scripted walk, Scripted attack)
		{
			BaseNode root = Compose(new PrioritySelectorNode(2), guard, Compose(new SequenceNode(2), walk, attack));
			root.InitializeID(0);
			return root;
		}

		[Fact]
		public void AnAIRunsItsTreeEachFrameAndResumesFromAStoredRunningID()
		{
			// As the game's AI scripts do: IDs once, ResetAndUpdate each frame, the running ID stored.
			var walk = new Scripted(R, R, S);
			var attack = new Scripted(S);
			var guard = new Scripted(F);
			BaseNode root = MobTree(guard, walk, attack);
			var statuses = new List<BehaviourTreeStatus>();
			var running = new List<uint>();
			for (int frame = 0; frame < 4; ++frame)
			{
				BehaviourTreeResult result = root.ResetAndUpdateBehaviour();
				statuses.Add(result.Status);
				running.Add(result.RunningActionNodeID);
			}
			// walk (ID 1) runs twice and succeeds on the third frame, attack (ID 2) ends the
			// sequence on the fourth; the guard (ID 0) is tried first every frame.
			Assert.Equal(new[] { R, R, R, S }, statuses);
			Assert.Equal(new uint[] { 1, 1, 1, BaseNode.INVALID_NODE_ID }, running);
			Assert.Equal(new[] { 4, 3, 1 }, new[] { guard.Updates, walk.Updates, attack.Updates });

			// A tree built anew (as at Start) and given the stored ID of attack resumes at attack.
			var walk2 = new Scripted(R);
			var attack2 = new Scripted(R);
			BaseNode again = MobTree(new Scripted(F), walk2, attack2);
			again.CheckAndSetRunningNode(2);
			Assert.Equal(new BehaviourTreeResult(R, 2), again.ResetAndUpdateBehaviour());
			Assert.Equal(0, walk2.Updates);
			again.CheckAndSetRunningNode(BaseNode.INVALID_NODE_ID);   // no stored ID: nothing changes
			Assert.Equal(new BehaviourTreeResult(R, 2), again.ResetAndUpdateBehaviour());
		}

		[Fact]
		public void SequenceAdvancesOneChildAnUpdateAndRestartsOnFailure()
		{
			var a = new Scripted(S); var b = new Scripted(S, F, S); var c = new Scripted(S);
			SequenceNode seq = Compose(new SequenceNode(3), a, b, c);
			seq.InitializeID(0);
			Assert.Equal(R, seq.UpdateBehaviour().Status);      // a
			BehaviourTreeResult failed = seq.UpdateBehaviour(); // b succeeds -> still RUNNING
			Assert.Equal(R, failed.Status);
			Assert.Equal(S, seq.UpdateBehaviour().Status);      // c: the whole sequence succeeds
			Assert.Equal(R, seq.UpdateBehaviour().Status);      // restarted at a
			BehaviourTreeResult fail = seq.UpdateBehaviour();   // b fails
			Assert.Equal(F, fail.Status);
			Assert.Equal(1u, fail.RunningActionNodeID);         // the failing action's ID is carried up
			Assert.Equal(R, seq.UpdateBehaviour().Status);      // back at a
			Assert.Equal(3, a.Updates);
		}

		[Fact]
		public void PrioritySelectorTakesTheFirstChildThatDoesNotFailAndInitsTheRest()
		{
			var first = new Scripted(F, R);
			var second = new Scripted(R);
			var third = new Scripted(S);
			PrioritySelectorNode sel = Compose(new PrioritySelectorNode(3), first, second, third);
			sel.InitializeID(0);

			BehaviourTreeResult r = sel.UpdateBehaviour();
			Assert.Equal(R, r.Status);
			Assert.Equal(1u, r.RunningActionNodeID);
			Assert.Equal(BehaviourTreeStatus.READY, third.GetLastStatus());
			Assert.Equal(0, third.Updates);

			r = sel.UpdateBehaviour();                         // first now runs and takes over
			Assert.Equal(0u, r.RunningActionNodeID);
			Assert.Equal(BehaviourTreeStatus.READY, second.GetLastStatus());

			PrioritySelectorNode allFail = Compose(new PrioritySelectorNode(2), new Scripted(F), new Scripted(F));
			Assert.Equal(new BehaviourTreeResult(F, BaseNode.INVALID_NODE_ID), allFail.UpdateBehaviour());
		}

		[Fact]
		public void RandomSelectorDrawsByWeightAndKeepsARunningChild()
		{
			var a = new Scripted(S); var b = new Scripted(R, S); var c = new Scripted(S);
			RandomSelectorNode sel = Compose(new RandomSelectorNode(3), a, b, c);
			sel.InitializeID(0);
			var draws = new Queue<float>(new[] { 0.5f, 0.9f, 0.2f, 0.2f });
			sel.RandomFunc = () => draws.Dequeue();

			Assert.Equal(new BehaviourTreeResult(R, 1), sel.UpdateBehaviour()); // 0.5 - 1/3 falls in b
			Assert.Equal(S, sel.UpdateBehaviour().Status);                      // b kept without a draw
			Assert.Equal(4, draws.Count + 1);
			sel.UpdateBehaviour();                                              // 0.9 passes both weights: c
			Assert.Equal(1, c.Updates);
			sel.SetProbability(0, 0.1f);
			sel.UpdateBehaviour();                                              // 0.2 passes a's 0.1: b
			Assert.Equal(3, b.Updates);
			Assert.Equal(0, a.Updates);
		}

		[Fact]
		public void LoopRepeatsItsChildAndDecoratorGatesIt()
		{
			var step = new Scripted(S);
			var loop = new LoopNode(Compose(new SequenceNode(2), step, new Scripted(S)), 2);
			loop.InitializeID(0);
			var statuses = new List<BehaviourTreeStatus>();
			for (int i = 0; i < 5; ++i) statuses.Add(loop.UpdateBehaviour().Status);
			Assert.Equal(new[] { R, R, R, S, S }, statuses);   // two passes of a two-step sequence, then done
			Assert.Equal(2, step.Updates);
			loop.Init();
			Assert.Equal(R, loop.UpdateBehaviour().Status);    // Init starts the count again

			var inner = new Scripted(R);
			var gate = new Gate(inner) { Open = true };
			gate.InitializeID(0);
			Assert.Equal(new BehaviourTreeResult(R, 0), gate.UpdateBehaviour());
			gate.Open = false;
			Assert.Equal(new BehaviourTreeResult(F, BaseNode.INVALID_NODE_ID), gate.UpdateBehaviour());
			Assert.Equal(BehaviourTreeStatus.READY, inner.GetLastStatus()); // a closed gate Inits its child
		}

		[Fact]
		public void TestComponentBuildsTheRequestedTreeOnTheFrameLoop()
		{
			var go = new GameObject("AI");
			var test = go.AddComponent<BehaviourTreeTestComponent>();
			var bt = go.GetComponent<BehaviourTreeComponent>();
			Assert.NotNull(bt);                                      // added by [RequireComponent]
			Assert.IsType<SequenceNode>(bt.RootNode);                // Awake built TEST00

			BaseNode before = bt.RootNode;
			EngineLoop.Run(2);
			Assert.Same(before, bt.RootNode);                        // no change requested: kept
			test.m_requestedBehaviourTreeTest = BehaviourTreeTestComponent.BEHAVIOUR_TREE_TEST.TEST10;
			EngineLoop.Step();
			Assert.IsType<PrioritySelectorNode>(bt.RootNode);
		}
	}
}

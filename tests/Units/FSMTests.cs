/*
 * Drives a small state machine through a timed action and a trigger, checking entry and exit
 * callbacks in the order they are logged.
 */
using Xunit;

namespace Game.Tests.Units
{
    // The FSM library that turrets and drones run.
    public class FSMTests
    {
        [Fact]
        public void TimedActionAndTriggerSwitchStates()
        {
            var log = new System.Collections.Generic.List<string>();
            var inst = new FSMInst();
            var idle = new FSMState(() => log.Add("idle"), null, () => log.Add("~idle"));
            var attack = new FSMState(() => log.Add("attack"), null, null);
            var dead = new FSMState(() => log.Add("dead"), null, null);
            idle.AddAction(new FSMAction(1f, attack));
            int die = inst.CreateTrigger();
            attack.AddAction(new FSMAction(die, dead));
            inst.AddState(idle);
            inst.AddState(attack);

            inst.Start();
            inst.OnUpdate(0.6f);
            Assert.Equal(new[] { "idle" }, log);
            // The total is now 1.2 s, past the 1 s action, so idle's exit logs before attack's
            // entry.
            inst.OnUpdate(0.6f);
            Assert.Equal(new[] { "idle", "~idle", "attack" }, log);

            // A trigger id that no action listens for changes nothing; dead is entered even though
            // it was never added with AddState.
            inst.SetTrigger(die + 1);
            Assert.Equal(3, log.Count);
            inst.SetTrigger(die);
            Assert.Equal("dead", log[3]);
        }
    }
}

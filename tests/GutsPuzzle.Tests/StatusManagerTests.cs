/*
 * Tests StatusManager. Change only queues a state: the next Update applies it and IsChanged is
 * true until the following Update. Reset sets the state at once.
 */
using Xunit;

public class StatusManagerTests
{
	private enum STATE
	{
		A,
		B,
		C,
	}

	[Fact]
	public void ChangeWaitsForUpdateAndResetIsImmediate()
	{
		StatusManager<STATE> state = new StatusManager<STATE>(STATE.A);
		state.Change(STATE.B);
		Assert.Equal(STATE.A, state.GetStatus());
		Assert.False(state.IsChanged());
		state.Update();
		Assert.Equal(STATE.B, state.GetStatus());
		Assert.True(state.IsChanged());
		state.Update();
		Assert.False(state.IsChanged());

		// A pending change is dropped by Reset.
		state.Change(STATE.A);
		// With true, Reset marks the new state as changed until the next Update, the same as an
		// applied change.
		state.Reset(STATE.C, true);
		Assert.Equal(STATE.C, state.GetStatus());
		Assert.True(state.IsChanged());
		state.Update();
		Assert.Equal(STATE.C, state.GetStatus());
		Assert.False(state.IsChanged());
	}
}

using Xunit;

// The game's managers and the engine's player loop are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    [CollectionDefinition("player", DisableParallelization = true)]
    public class PlayerCollection { }
}

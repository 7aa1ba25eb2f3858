using Xunit;

namespace Game.Tests
{
    // Tests that run the engine's player loop share one scene, so they don't run in parallel.
    [CollectionDefinition("player", DisableParallelization = true)]
    public class PlayerCollection { }
}

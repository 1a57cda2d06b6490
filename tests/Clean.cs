using UnityEngine;
using Xunit;

// The scripts keep static state (instances, PlayerPrefs, Time), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from clean PlayerPrefs, as on a first launch.
/// </summary>
public abstract class Clean
{
    protected Clean()
    {
        PlayerPrefs.DeleteAll();
    }
}

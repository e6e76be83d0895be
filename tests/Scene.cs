using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: no saves, the example's build list, and one of its scenes loaded.
/// </summary>
public abstract class Scene
{
    protected Scene(int index)
    {
        File.Delete(PlayerPrefs.path);
        Application.isQuitting = false;
        Program.FillBuildList();
        SceneManager.LoadScene(index);
    }

    protected static void Run(float seconds)
    {
        for (float time = 0; time < seconds; time += 0.25f)
        {
            PlayerLoop.RunFrame(0.25f);
        }
    }

    protected static T Get<T>(string name)
    {
        return Program.Named(name).GetComponent<T>();
    }
}

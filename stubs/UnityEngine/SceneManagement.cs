/*
 * Plain stand-in for the Unity engine's SceneManager: no scene is loaded, the build index asked
 * for goes into Host.LoadedScenes (for an async load, once it is done).
 */
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.LoadedScenes.Add(sceneBuildIndex);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation operation = new AsyncOperation { sceneBuildIndex = sceneBuildIndex };
            Host.loading.Add(operation);
            return operation;
        }
    }
}

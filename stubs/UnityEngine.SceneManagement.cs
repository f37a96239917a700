// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement): scenes are not
// written here, so loading one only says so and clears the old scene's objects at the end of the
// frame, as Unity does. Only the members that the scripts, the player and the tests use.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal int id;

        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            int escena = id;
            return Engine.objetos.Where(o => o.transform.parent == null && o.escena == escena).ToArray();
        }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The named scene becomes the active one; the old one's objects go at the end of the
        /// frame, but for those kept by DontDestroyOnLoad.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("LoadScene " + sceneName);
            Engine.CargarEscena(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return Engine.escena;
        }
    }
}

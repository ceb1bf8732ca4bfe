/*
 * Reads and writes the scene part of the project settings: the model path, the SKP project name
 * and the sky box path. Each value is taken from, or written straight to, the native data record
 * on every call, with nothing kept in the wrapper.
 */
using System;

namespace IBRenderLib
{
    public unsafe class IBSceneDAO
    {
        private SceneDAO* _nativeDAO;

        public IBSceneDAO(SceneDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        //Path of the model (.rif), relative to the project folder
        public string GetModelPath()
        {
            string result = Module1.SceneDAO_Data(_nativeDAO).ModelPath;
            GC.KeepAlive(this);
            return result;
        }

        public void SetModelPath(string path)
        {
            Module1.SceneDAO_Data(_nativeDAO).ModelPath = path;
            GC.KeepAlive(this);
        }

        public string GetSKPProjectName()
        {
            string result = Module1.SceneDAO_Data(_nativeDAO).SKPProjectName;
            GC.KeepAlive(this);
            return result;
        }

        public string GetSkyBoxPath()
        {
            string result = Module1.SceneDAO_Data(_nativeDAO).SkyBoxPath;
            GC.KeepAlive(this);
            return result;
        }
    }
}

/*
 * Holds handles for a shader's vertex stage, pixel stage, vertex layout and constant buffer. A
 * static name-keyed dictionary collects shaders, and Find looks them up there.
 */
using System.Collections.Generic;
using System;
namespace V
{
    public sealed class Shader : Object
    {
        internal enum DisableBatchingType
        {
            False,
            True,
            WhenLODFading
        }

        public static Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Returns null for an unknown name instead of throwing; a null name makes ContainsKey
        /// throw ArgumentNullException.
        /// </summary>
        public static Shader Find(string name)
        {
            if (shaders.ContainsKey(name))
            {
                return shaders[name];
            }
            return null;
        }

        public IntPtr vertexShader;
        public IntPtr pixelShader;
        public IntPtr vertexLayout;
        public IntPtr constantBuffer;

        public Shader(IntPtr vertexShader, IntPtr pixelShader, IntPtr vertexLayout, IntPtr constantBuffer)
        {
            this.vertexShader = vertexShader;
            this.pixelShader = pixelShader;
            this.vertexLayout = vertexLayout;
            this.constantBuffer = constantBuffer;
        }
    }
}

/*
 * Wraps vertex and index buffer handles and an index count as an Object, so each mesh also
 * registers in the Object registry on construction; a static dictionary maps string keys to
 * meshes.
 */
using System;
using System.Collections.Generic;
namespace V
{
    public sealed class Mesh : Object
    {
        public IntPtr vertexBuffer;
        public IntPtr indexBuffer;
        public int indexCount;

        public static Dictionary<string, Mesh> meshes = new Dictionary<string, Mesh>();

        public Mesh(IntPtr vertexBuffer, IntPtr indexBuffer, int indexCount)
        {
            this.vertexBuffer = vertexBuffer;
            this.indexBuffer = indexBuffer;
            this.indexCount = indexCount;
        }
    }
}

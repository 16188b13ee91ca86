/*
 * Checks that materials record each render queue they are given once, in ascending order, and that
 * copies keep the queue and color. Also checks that a renderer clones its material on the first
 * read of material, and that renderers sort by queue.
 */
using System;
using System.Linq;
using Xunit;

namespace V.Tests {
    public class RenderTests {
        [Fact]
        public void MaterialsRegisterTheirQueueAndCopiesKeepIt() {
            var material = new Material((Shader)null);
            material.renderQueue = 3100;
            // Setting 3100, 1100 and 3100 again must leave a single 3100 entry, with the list
            // still in ascending order.
            material.renderQueue = 1100;
            material.renderQueue = 3100;
            material.properties["_Gloss"] = 0.5f;
            material.color = new Color(1, 0, 0, 1);

            var copy = new Material(material);
            // The original's value must stay 0.5, so the copy has its own property table.
            copy.properties["_Gloss"] = 1f;

            Assert.Single(VEngineCommon.renderQueues, 3100);
            Assert.Contains(1100, VEngineCommon.renderQueues);
            Assert.Equal(VEngineCommon.renderQueues.OrderBy(q => q), VEngineCommon.renderQueues);
            Assert.Equal(3100, copy.renderQueue);
            Assert.Equal(1f, copy.color.r);
            Assert.Equal(0.5f, material.properties["_Gloss"]);
        }

        [Fact]
        public void RenderersCloneTheirMaterialAndSortByQueue() {
            var shader = new Shader(new IntPtr(1), new IntPtr(2), new IntPtr(3), new IntPtr(4));
            Shader.shaders["Test/Plain"] = shader;
            Assert.Null(Shader.Find("Test/None"));
            var late = new Material(Shader.Find("Test/Plain"));
            late.renderQueue = 2900;
            var early = new Material(shader);
            early.renderQueue = 1900;
            var first = new MeshRenderer(new GameObject("first"));
            var bare = new MeshRenderer(new GameObject("bare"));
            var second = new MeshRenderer(new GameObject("second"));
            first.sharedMaterial = late;
            second.sharedMaterial = early;

            Assert.Contains(first, VEngineCommon.renderers);
            // The first read clones the shared material with the same shader and queue and keeps
            // returning that clone. sharedMaterial still gives the original.
            var own = first.material;
            Assert.NotSame(late, own);
            Assert.Same(own, first.material);
            Assert.Same(late, first.sharedMaterial);
            Assert.Same(shader, own.shader);
            Assert.Equal(2900, own.renderQueue);

            Renderer.UpdateSort();
            // bare, which has no material, is expected first, ahead of queue 1900 and then 2900.
            // The sort also clears the dirty flag.
            Assert.True(VEngineCommon.renderers.IndexOf(bare) < VEngineCommon.renderers.IndexOf(second));
            Assert.True(VEngineCommon.renderers.IndexOf(second) < VEngineCommon.renderers.IndexOf(first));
            Assert.False(Renderer.sortingDirty);
        }
    }
}

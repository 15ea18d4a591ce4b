/*
 * Shows a tile's mesh only during its own slice of a looping animation cycle.
 */
using UnityEngine;

namespace Tiled2Unity
{
    public class TileAnimator : MonoBehaviour
    {
        public float StartTime = -1.0f;
        public float Duration = -1.0f;
        public float TotalAnimationTime = -1.0f;

        private float timer;
        private MeshRenderer meshRenderer;

        void Awake()
        {
            this.meshRenderer = base.GetComponent<MeshRenderer>();
        }

        // Use this for initialization
        void Start()
        {
            this.timer = 0;
        }

        // Update is called once per frame
        void Update()
        {
            this.timer += Time.deltaTime;
            // Wraps the timer into the cycle, so a total of 0.6 turns a timer of 1.3 into 0.1; a
            // non-positive total disables wrapping.
            while (this.TotalAnimationTime > 0 && this.timer > this.TotalAnimationTime)
            {
                this.timer -= this.TotalAnimationTime;
            }

            // Visible while StartTime <= timer < StartTime + Duration; with both at their -1
            // defaults the range is empty.
            this.meshRenderer.enabled = this.timer >= this.StartTime && this.timer < (this.StartTime + this.Duration);
        }
    }
}

/*
 * Serializable record for one GPU-skinning clip: its loop flag, length, texel offset/length, fps
 * and prop animations are saved, while its frames and bone names exist only at runtime.
 */
namespace GPUSkinning
{
	[System.Serializable]
	public class GPUSkinning_AnimationData {
        public string animName;
		public bool bLoop = true;
        [System.NonSerialized]
        public GPUSkinning_AnimationFrame[] frames;
		public float length;
		public int offsetTexel;
        public int frameTexelLength;
		public int fps;
        [System.NonSerialized]
        public string[] bonesHierarchyNames;
        public GPUSkinning_PropAnim propAnimsList;        
    }
}

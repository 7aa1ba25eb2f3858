/*
 * Holds one sampled animation frame as a list of bones and a list of matrices.
 */
using System.Collections.Generic;

namespace GPUSkinning
{
	public class GPUSkinning_AnimationFrame {
		public List<GPUSkinning_Bone> bones;
        public List<GSMatrix4x4> matrices;
	}
}

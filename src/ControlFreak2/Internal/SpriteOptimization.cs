/*
 * Animators hand their sprites to an optimizer, which collects sprites and maps an old sprite to
 * an optimized one.
 */
using UnityEngine;

namespace ControlFreak2.Internal {
	public interface ISpriteAnimator {
		void AddUsedSprites(ISpriteOptimizer optimizer);
		void OnSpriteOptimization(ISpriteOptimizer optimizer);
		MonoBehaviour GetComponent();
	}

	public interface ISpriteOptimizer {
		Sprite GetOptimizedSprite(Sprite oldSprite);
		void AddSprite(Sprite sprite);
	}
}

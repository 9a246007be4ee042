/*
 * GuiScaler maps rectangles laid out for a fixed design resolution onto the current screen while
 * keeping the design's aspect ratio. The constructor computes a uniform scale and a centering
 * offset once, from Screen.width and Screen.height. GetRect scales a rectangle and adds the
 * offset, and GetRectHalf halves every component of that result.
 */
using UnityEngine;
public class GUi : MonoBehaviour {

	public class GuiScaler
	{
		// GUI全体のスケール率
		private float _scale;
		//  GUIの画面上のオフセット
		private Vector2 _offset;

		public GuiScaler(int fixWidth = 640, int fixHeight = 960, bool isPortrait = false)
		{
			Calc(fixWidth, fixHeight, isPortrait);
		}
		
		/// <summary>
		/// 画面サイズの調整
		/// </summary>
		/// <param name="w"> 俺の作ったゲームの画面の横幅 </param>
		/// <param name="h"> 俺の作ったゲームの画面の縦幅 </param>
		/// <param name="portrait"> 縦として扱う場合はtrue </param>
		void Calc(int w, int h, bool portrait)
		{
			float width = portrait ? h : w;
			float height = portrait ? w : h;
			
			float ratio = width / height; // 理想の値：例 720×1280なら16:9の比率になる
			float currentRatio = (float)Screen.width / Screen.height;
			
			// A value below 1 means the screen is narrower than the design, so the width fits and
			// the spare height is split between top and bottom. Example: a 640×960 design on a
			// 720×1280 screen gives 0.5625 / 0.6667 = 0.84375, an offset of 0.078125 × 1280 = 100
			// px and a scale of 720 / 640 = 1.125.
			float ratioRatio = currentRatio / ratio;
			
			Rect rect = new Rect(0, 0, 1, 1);
			
			if (1.0f > ratioRatio)
			{
				rect.x = 0;
				rect.width = 1;
				rect.y = (1.0f -  ratioRatio) / 2;
				rect.height = ratioRatio;
				
				_scale = Screen.width / width;
			}
			// 16:10を表示したいが端末がそうではないので、10:10で余りはトリミング（正方形）
			else
			{
				// Inverting keeps the value at or below 1, so the spare width is split between
				// left and right instead.
				ratioRatio = 1 / ratioRatio;
				rect.x = (1.0f -  ratioRatio) / 2;
				rect.width = ratioRatio;
				rect.y = 0;
				rect.height = 1;
				
				_scale = Screen.height / height;
			}
			
			_offset.x = rect.x * Screen.width;
			_offset.y = rect.y * Screen.height;
		}
		
		public Rect GetRect(float x, float y, float width, float height)
		{
			Rect rect = new Rect(_offset.x + x * _scale, _offset.y + y * _scale, width * _scale, height * _scale);
			return rect;
		}
		
		public Rect GetRect(Rect rect)
		{
			return GetRect(rect.x, rect.y, rect.width, rect.height);
		}
		public Rect GetRectHalf(float x, float y, float width, float height)
		{
			Rect rect = new Rect((_offset.x + x * _scale)/2, (_offset.y + y * _scale)/2, (width * _scale)/2, (height * _scale)/2);
			return rect;
		}
		
		public Rect GetRectHalf(Rect rect)
		{
			return GetRectHalf(rect.x, rect.y, rect.width, rect.height);
		}

	}
}

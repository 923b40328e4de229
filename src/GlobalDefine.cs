/*
 * Ratios between the screen size and a 480 by 800 reference, both ways; a 1080-wide screen gives
 * 2.25 and 0.444. They are computed once, at type initialization, so later resolution changes are
 * not picked up.
 */
using UnityEngine;

public class GlobalDefine {
	
	public static int STANDARD_SCREEN_WIDTH = 480;
    public static int STANDARD_SCREEN_HEIGHT = 800;

        public static float SCREEN_SCALE_WIDTH = (float)Screen.width / GlobalDefine.STANDARD_SCREEN_WIDTH;
        public static float SCREEN_SCALE_HEIGHT = (float)Screen.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
		
        public static float SCREEN_SCALE_WIDTH_REC = (float)GlobalDefine.STANDARD_SCREEN_WIDTH / Screen.width;
        public static float SCREEN_SCALE_HEIGHT_REC = (float)GlobalDefine.STANDARD_SCREEN_HEIGHT / Screen.height;

}

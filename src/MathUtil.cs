/*
 * Static random helpers built on Unity's Random.Range: a set of distinct integers drawn by
 * retrying on repeats, single ints or floats, and a percent-based chance test.
 */
using UnityEngine;
using System;

public class MathUtil {
	
	//随机生成count个minn到max之间不重复的整数
	public static int[] getRandomNums(int min, int max, int count)
	{
		
		if (count < 1) {
			return null;
		}
		
		// Integer Range excludes max, so only max-min distinct values exist; asking for more could
		// never finish.
		if (max - min < count) {				//回避生成重复数时进入死循环
			return null;						//如果生成数的范围小于生成数的个数，则返回null
		}
		int[] randomNums = new int[count];
		int num = 0;
		while (num < count) {
			int n = UnityEngine.Random.Range(min, max);
			
			for (int i = 0; i < num + 1; i ++) {
				if (i == num) {	
					//数组初始化的值默认为0，当生成的数不重复时，保存生成的数
					randomNums[num ++] = n;
					break;
				} else if (randomNums[i] == n) {
					//与生成的数重复则重新生成
					break;	
				}
			}
			
		}
		
		return randomNums;
		
	}
	
	//随机生成一个minn到max之间的整数
	public static int getRandomNum(int min, int max){
		return UnityEngine.Random.Range(min, max);
	}
	
	
	public static float getRandomNum(float min, float max){
		return UnityEngine.Random.Range(min, max);
	}
	
	public static bool isProbalilityTrue(float p)
	{
		int max=100;
		float rangeValue=p*max;
		// Integer Range yields 0 to 99, so p=0.3 is true for the 30 values 0 to 29; p of 1 or more
		// is always true.
		return (UnityEngine.Random.Range(0, max)<rangeValue);
	}
	
}

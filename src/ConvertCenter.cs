/*
 * Formats a count of seconds as hours:minutes:seconds, padding minutes and seconds to two digits
 * while hours stay unpadded and uncapped.
 */
using UnityEngine;

public static class ConvertCenter {
    //----
    // 关于转换常用函数
    //----
	
    public static string Convert_Second_To_String(int seconds){

        // For example, 3725 seconds gives 1:02:05.
        string hours =   (seconds/3600).ToString();
        string minutes =   ((seconds%3600)/60).ToString();


        if ((seconds%3600)/60<10)
             minutes = "0"+minutes;


        string secondss =   ((seconds%3600)%60).ToString();

        if (((seconds%3600)%60)<10)
             secondss = "0"+secondss;

        return hours+":"+minutes+":"+secondss;        
    }
   
}

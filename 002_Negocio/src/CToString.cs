/*
 * Formats time values as display text, joining the parts with " : " and zero-padding most of them
 * to a fixed width.
 */
using System;
using Aldatix.Negocio;

namespace Negocio
{
    public static class CToString
    {
        public static string ToString(TimeSpan tiempo)
        {
            // Only the Hours component is used, so any whole days are dropped: 1 day 3 h 5 min 9 s
            // 7 ms becomes "03 : 05 : 09 : 007".
            string horas = tiempo.Hours.ToString();
            if (horas.Length< 2) {horas = "0" + horas;}
            string minutos = tiempo.Minutes.ToString();
            if (minutos.Length < 2) {minutos = "0" + minutos;}
            string seg = tiempo.Seconds.ToString();
            if (seg.Length < 2) {seg = "0" + seg;}
            string mili = tiempo.Milliseconds.ToString();
            // Milliseconds are padded to three digits: 7 becomes "007" and 45 becomes "045".
            if (mili.Length < 3) 
            { 
                if (mili.Length < 2) {mili = "00" + mili; }
                else {mili = "0" + mili;} 
            }
            return horas + " : " + minutos + " : " + seg + " : " + mili;
        }

        public static string ToString(DateTime fecha)
        {
            // Unlike the other overloads, no part is padded, so 5 March 2021 at 09:07 gives "5 / 3
            // / 2021 ; 9 : 7".
            return fecha.Day + " / " + fecha.Month + " / " + fecha.Year + " ; " + fecha.Hour + " : " + fecha.Minute;
        }

        public static string ToString(int horas, int minutos)
        {
            string tHoras = horas.ToString();
            if (tHoras.Length < 2) { tHoras = "0" + tHoras; }
            string tMinutos = minutos.ToString();
            if (tMinutos.Length < 2) { tMinutos = "0" + tMinutos; }
            return tHoras + " : " + tMinutos;
        }
    }
}

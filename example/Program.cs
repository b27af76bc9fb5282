/*
 * Fills the lateral-pressure inputs and runs calculation() once, then prints each result line.
 * UTF-8 output lets the lines' unit symbols display.
 */
using System;
using System.Text;
using Algorithm;

Console.OutputEncoding = Encoding.UTF8;

FormLateralPressure pressure = new FormLateralPressure();
pressure.T = 25;
pressure.V = 3;
pressure.H = 3;
pressure.slumpType = FormLateralPressure.SlumpType.From90to130;
pressure.calculation();

foreach (string line in pressure.resultOutput())
    Console.WriteLine(line);

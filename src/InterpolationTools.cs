/*
 * Piecewise-linear lookup over two parallel arrays: paras holds ascending break points and values
 * the matching outputs. Outside the range, getValue returns the end values.
 */
namespace Algorithm
{
    public class InterpolationTools
    {
        public InterpolationTools(){}
        /// <summary>
        /// Fills both arrays with n zeros; the parameterless constructor leaves them null, so
        /// setParas and setValues must run before length or getValue is used.
        /// </summary>
        public InterpolationTools(int n){ paras = new double[n]; values = new double[n]; }

        public int length
        {
            get { return paras.Length; }
        }
        public double[] paras;
        public double[] values;
        public void setParas(params double[] paras){ this.paras = paras;  }
        public void setValues(params double[] values) { this.values = values; }
        /// <summary>
        /// For paras {0,10} and values {0,100}, para 2.5 falls in the first interval and yields 0 +
        /// 100·2.5/10 = 25.
        /// </summary>
        public double getValue(double para)
        {
            if (para <= paras[0]) 
                return values[0];
            else
            {
                int end = length-1;
                if (para >= paras[end])
                    return values[end];
                else
                {
                    for (int i = 0; i < end; i++)
                    {
                        if (para>paras[i] && para <= paras[i + 1])
                            return values[i] + (values[i + 1] - values[i]) * (para - paras[i]) / (paras[i + 1] - paras[i]);
                    }
                    return 0.0;
                }
            }
        }
    }
}

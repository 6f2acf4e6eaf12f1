/*
 * Fixed-length vector of doubles held in a private array, with its length recorded in dimension at
 * construction. The constructors copy their input element by element, and no operator changes its
 * operands: each returns a new QVector, a QMatrix, a scalar or a bool. Element access goes through
 * the bounds-checked indexer, which the operators also use, so a bad index surfaces as
 * InvalidOperationException. Binary vector operators require equal dimensions and throw otherwise.
 * Scalar scaling, dot product, length, outer product and the two normalisations are built on the
 * same per-element loop.
 */
using System;


namespace ZALRINIX
{

    /// <summary>
    /// Class QVector - Vector of double
    /// </summary>
    public class QVector
    {
        #region Member
        /// <summary>
        /// Backing storage; its length always equals dimension once construction succeeds.
        /// </summary>
        private double[] vector;
        #endregion



        #region Constructor
        public QVector(int dimension)
        {
            try
            {
                // A zero or negative size is rejected; the rethrow below lets this exception
                // escape the general catch.
                if (dimension <= 0)
                {
                    throw new InvalidOperationException("Invalid operation");
                }
                vector = new double[dimension];
                this.dimension = dimension;
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Copies data element by element, so later changes to the caller's array do not affect
        /// this vector. A null array raises an exception that the general catch absorbs, leaving
        /// vector null and dimension at -1.
        /// </summary>
        public QVector(double[] data)
        {
            try
            {
                if (data.Length == 0)
                {
                    throw new InvalidOperationException("Invalid operation");
                }
                vector = new double[data.Length];
                dimension = data.Length;
                for (int i = 0; i < dimension; ++i)
                {
                    vector[i] = data[i];
                }
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Deep copy through the source indexer; the new vector shares no array with orig.
        /// </summary>
        public QVector(QVector orig)
        {
            try
            {
                vector = new double[orig.dimension];
                dimension = orig.dimension;
                for (int i = 0; i < dimension; ++i)
                {
                    vector[i] = orig[i];
                }
            }
            catch (Exception)
            { }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Starts at -1 and keeps that value only when a constructor's general catch absorbed an
        /// error.
        /// </summary>
        private int dimension = -1;
        /// <summary>
        /// Returns the internal array itself, not a copy, so writes through it change this vector.
        /// </summary>
        public double[] Value
        {
            get
            {
                return vector;
            }
        }

        public int Dimension
        {
            get
            {
                return dimension;
            }
        }
        #endregion
        #region Indexer
        public double this[int x]
        {
            get
            {
                // Valid indices are 0 to dimension-1; others throw InvalidOperationException, not
                // IndexOutOfRangeException.
                if (x < 0 || x >= dimension)
                {
                    throw new InvalidOperationException("Invalid operation");
                }
                return vector[x];
            }
            set
            {
                if (x < 0 || x >= dimension)
                {
                    throw new InvalidOperationException("Invalid operation");
                }
                vector[x] = value;
            }
        }
        #endregion
        #region Operators

        public static QVector operator +(QVector q1, QVector q2)
        {
            if (q1.Dimension != q2.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            QVector vectorOut = new QVector(q1.dimension);
            for (int i = 0; i < q1.dimension; i++)
            {
                vectorOut[i] = q1[i] + q2[i];
            }
            return vectorOut;
        }

        public static QVector operator -(QVector q1, QVector q2)
        {
            if (q1.Dimension != q2.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            QVector vectorOut = new QVector(q1.dimension);
            for (int i = 0; i < q1.dimension; i++)
            {
                vectorOut[i] = q1[i] - q2[i];
            }
            return vectorOut;
        }

        /// <summary>
        /// Scaling needs no dimension check; for example (1,2) * 3 gives (3,6).
        /// </summary>
        public static QVector operator *(QVector q1, double s)
        {
            QVector vectorOut = new QVector(q1.dimension);
            for (int i = 0; i < q1.dimension; i++)
            {
                vectorOut[i] = q1[i] * s;
            }
            return vectorOut;
        }
        public static QVector operator *(double s, QVector q1)
        {
            QVector vectorOut = new QVector(q1.dimension);
            for (int i = 0; i < q1.dimension; i++)
            {
                vectorOut[i] = s * q1[i];
            }
            return vectorOut;
        }
        /// <summary>
        /// Division by zero follows double rules, giving infinities or NaN instead of throwing.
        /// </summary>
        public static QVector operator /(QVector q1, double s)
        {
            QVector vectorOut = new QVector(q1.dimension);
            for (int i = 0; i < q1.dimension; i++)
            {
                vectorOut[i] = q1[i] / s;
            }
            return vectorOut;
        }
        /// <summary>
        /// Dot product: (1,2,3) * (4,5,6) = 4 + 10 + 18 = 32.
        /// </summary>
        public static double operator *(QVector q1, QVector q2)
        {
            if (q1.Dimension != q2.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            double Sum = 0;
            for (int i = 0; i < q1.dimension; i++)
            {
                Sum += q1[i] * q2[i];
            }
            return Sum;
        }

        /// <summary>
        /// Outer product: entry [i,j] is q1[i]*q2[j], so (1,2) ^ (3,4) gives rows (3,4) and (6,8).
        /// </summary>
        public static QMatrix operator ^(QVector q1, QVector q2)
        {
            if (q1.Dimension != q2.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            QMatrix outputMatrix = new QMatrix(q1.dimension);
            for (int i = 0; i < q1.dimension; i++)
            {
                for (int j = 0; j < q1.dimension; j++)
                {
                    outputMatrix[i, j] = q1[i] * q2[j];
                }
            }
            return outputMatrix;
        }
        /// <summary>
        /// Euclidean length: !(3,4) = sqrt(9 + 16) = 5.
        /// </summary>
        public static double operator !(QVector q1)
        {
            double sum = 0;
            for (int i = 0; i < q1.dimension; i++)
            {
                sum += q1[i] * q1[i];
            }
            return Math.Sqrt(sum);
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal; the casts to object avoid recursing into
        /// this operator. Non-null vectors of different dimension throw instead of returning false,
        /// and entries are compared with exact double equality.
        /// </summary>
        public static bool operator ==(QVector v1, QVector v2)
        {
            if ((object)v1 == null && (object)v2 == null)
            {
                return true;
            }
            if (((object)v1 == null && (object)v2 != null) || ((object)v1 != null && (object)v2 == null))
            {
                return false;
            }
            if (v1.Dimension != v2.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            for (int i = 0; i < v1.dimension; i++)
            {
                if (v1[i] != v2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirror of ==, with the same null handling and the same exception on a dimension
        /// mismatch.
        /// </summary>
        public static bool operator !=(QVector v1, QVector v2)
        {
            if ((object)v1 == null && (object)v2 == null)
            {
                return false;
            }
            if (((object)v1 == null && (object)v2 != null) || ((object)v1 != null && (object)v2 == null))
            {
                return true;
            }
            if (v1.Dimension != v2.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            for (int i = 0; i < v1.dimension; i++)
            {
                if (v1[i] != v2[i])
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Divides each entry by the length, so (3,4) becomes (0.6,0.8); a zero vector gives NaN
        /// entries.
        /// </summary>
        public QVector Normalize()
        {
            QVector c = new QVector(dimension);
            double d = !this;
            for (int i = 0; i < dimension; ++i)
            {
                c[i] = vector[i] / d;
            }
            return c;
        }
        /// <summary>
        /// Scales by the first entry so that the result starts with 1, e.g. (2,4,6) becomes
        /// (1,2,3); a zero first entry gives infinite or NaN entries.
        /// </summary>
        public QVector Normalize2one()
        {
            QVector c = new QVector(dimension);
            double d = vector[0];
            for (int i = 0; i < dimension; ++i)
            {
                c[i] = vector[i] / d;
            }
            return c;
        }
        #region Static Members
        /// <summary>
        /// Unit vector with 1 at position row and 0 elsewhere, e.g. Identity(3,1) = (0,1,0); an
        /// out-of-range row throws from the indexer.
        /// </summary>
        public static QVector Identity(int dimension, int row)
        {
            //Init members
            QVector identity = new QVector(dimension);
            identity[row] = 1;
            return identity;
        }
        /// <summary>
        /// Vector of all ones, e.g. Identity(3) = (1,1,1).
        /// </summary>
        public static QVector Identity(int dimension)
        {
            //Init members
            QVector identity = new QVector(dimension);
            for (int i = 0; i < dimension; i++)
            {
                identity[i] = 1;
            }
            return identity;
        }



        #endregion
        #endregion
    }

}

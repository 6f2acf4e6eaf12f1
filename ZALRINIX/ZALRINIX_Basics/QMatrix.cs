/*
 * QMatrix keeps a private square array of doubles with fixed size and offers products, scalar
 * scaling, Gauss-Jordan inversion, a power-iteration eigenvalue and 2D point transforms. Both
 * constructors check the size before anything else, and the indexer reads and writes the array
 * directly. The operators and Inverse build new matrices and leave their operands unchanged.
 * Eigenwert combines the matrix-vector product with QVector's own operations. TransformPoints uses
 * the row-vector layout, while the matrix-vector operator multiplies rows of the matrix by a
 * column vector.
 */
using System;
using System.Drawing;


namespace ZALRINIX
{

    /// <summary>
    /// Class QMatrix - square matrix of double. As 2D transform it acts on row vectors [x y 1]:
    /// the translation stands in row 2 ([2, 0], [2, 1]), and A * B applies A first, then B.
    /// </summary>
    public class QMatrix
    {
        #region Member
        private double[,] matrix;
        private int dimension;
        #endregion

        #region Constructor
        /// <summary>
        /// Zero matrix; dimension must be positive.
        /// </summary>
        public QMatrix(int dimension)
        {
            if (dimension <= 0)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            this.dimension = dimension;
            matrix = new double[dimension, dimension];
        }

        /// <summary>
        /// Copies a square array; later changes to data do not reach the matrix.
        /// </summary>
        public QMatrix(double[,] data)
        {
            // A zero-length or non-square array throws, so every stored matrix is square with a
            // dimension of at least 1.
            if (data.GetLength(0) == 0 || data.GetLength(0) != data.GetLength(1))
            {
                throw new InvalidOperationException("Invalid operation");
            }
            dimension = data.GetLength(0);
            matrix = (double[,])data.Clone();
        }
        #endregion

        #region Properties
        public int Dimension
        {
            get { return dimension; }
        }
        #endregion

        #region Indexer
        /// <summary>
        /// Indices are not checked here; a row or column outside 0 to dimension-1 throws
        /// IndexOutOfRangeException from the array.
        /// </summary>
        public double this[int row, int col]
        {
            get { return matrix[row, col]; }
            set { matrix[row, col] = value; }
        }
        #endregion

        #region Operators
        /// <summary>
        /// Matrix product; both must have the same dimension.
        /// </summary>
        public static QMatrix operator *(QMatrix m1, QMatrix m2)
        {
            if (m1.dimension != m2.dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            // Each entry is row i of m1 times column j of m2. Example: [[1,2],[3,4]] *
            // [[0,1],[1,0]] gives [[2,1],[4,3]], so swapping the operands gives a different
            // result.
            int n = m1.dimension;
            QMatrix result = new QMatrix(n);
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < n; k++)
                    {
                        sum += m1.matrix[i, k] * m2.matrix[k, j];
                    }
                    result.matrix[i, j] = sum;
                }
            }
            return result;
        }

        /// <summary>
        /// Matrix times column vector.
        /// </summary>
        public static QVector operator *(QMatrix m, QVector v)
        {
            if (m.dimension != v.Dimension)
            {
                throw new InvalidOperationException("Invalid operation");
            }
            // Entry i is row i of the matrix times v, which is the transpose of the row-vector
            // layout that TransformPoints uses.
            QVector result = new QVector(m.dimension);
            for (int i = 0; i < m.dimension; i++)
            {
                double sum = 0;
                for (int k = 0; k < m.dimension; k++)
                {
                    sum += m.matrix[i, k] * v[k];
                }
                result[i] = sum;
            }
            return result;
        }

        /// <summary>
        /// Only the scalar-on-the-left form is defined, so m * s does not compile; the result is a
        /// new matrix.
        /// </summary>
        public static QMatrix operator *(double s, QMatrix m)
        {
            QMatrix result = new QMatrix(m.dimension);
            for (int i = 0; i < m.dimension; i++)
            {
                for (int j = 0; j < m.dimension; j++)
                {
                    result.matrix[i, j] = s * m.matrix[i, j];
                }
            }
            return result;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Inverse by Gauss-Jordan elimination with column pivoting; a singular matrix throws.
        /// </summary>
        public QMatrix Inverse()
        {
            int n = dimension;
            // Elimination runs on the copy a, so this matrix stays unchanged. b is the storage of
            // the returned identity matrix, so each row operation on b builds the inverse in
            // place.
            double[,] a = (double[,])matrix.Clone();
            QMatrix inv = Identity(n);
            double[,] b = inv.matrix;
            for (int col = 0; col < n; col++)
            {
                // Chooses the row at or below col with the largest absolute value in this column,
                // so the division uses the biggest available pivot.
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                {
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                }
                // Only a pivot that is exactly zero throws; any nonzero pivot, however small, is
                // used for the division.
                if (a[pivot, col] == 0)
                {
                    throw new InvalidOperationException("Matrix is singular");
                }
                if (pivot != col)
                {
                    for (int k = 0; k < n; k++)
                    {
                        double t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
                        t = b[col, k]; b[col, k] = b[pivot, k]; b[pivot, k] = t;
                    }
                }
                // The pivot is saved first because a[col, col] becomes 1 during the loop that
                // divides by it.
                double d = a[col, col];
                for (int k = 0; k < n; k++)
                {
                    a[col, k] /= d;
                    b[col, k] /= d;
                }
                for (int r = 0; r < n; r++)
                {
                    // Clears column col in every other row, above and below, so after the last
                    // column a is the identity and b is the inverse. Example: [[2,0],[0,4]] gives
                    // [[0.5,0],[0,0.25]].
                    if (r == col || a[r, col] == 0)
                        continue;
                    double f = a[r, col];
                    for (int k = 0; k < n; k++)
                    {
                        a[r, k] -= f * a[col, k];
                        b[r, k] -= f * b[col, k];
                    }
                }
            }
            return inv;
        }

        /// <summary>
        /// The main diagonal as vector (start vector for Eigenwert).
        /// </summary>
        public QVector GetDiagVector()
        {
            QVector diag = new QVector(dimension);
            for (int i = 0; i < dimension; i++)
            {
                diag[i] = matrix[i, i];
            }
            return diag;
        }

        /// <summary>
        /// Vektoriteration (von Mises): largest eigenvalue in ew, its eigenvector (length 1) in x.
        /// x is the start vector on entry; the iteration ends when x no longer changes.
        /// </summary>
        public void Eigenwert(ref QVector x, ref double ew)
        {
            QVector v = x.Normalize();
            // The loop stops after at most 10000 passes; if the change never falls to 1e-12, x and
            // ew hold the values from the last pass.
            for (int it = 0; it < 10000; it++)
            {
                QVector w = this * v;
                ew = v * w;
                QVector next = w.Normalize();
                double change = !(next - v);
                v = next;
                if (change <= 1e-12)
                    break;
            }
            x = v;
        }

        /// <summary>
        /// Transforms the points in place as row vectors [x y 1] * matrix (3x3 matrix).
        /// </summary>
        public void TransformPoints(PointF[] points)
        {
            // Reads only columns 0 and 1 of rows 0 to 2, so there is no perspective division, and
            // a matrix smaller than 3x3 throws. Example: the identity with [2,0] = 5 and [2,1] =
            // -3 maps (1,1) to (6,-2).
            for (int i = 0; i < points.Length; i++)
            {
                // x and y are copied first because X is overwritten before Y is computed from the
                // old values.
                double x = points[i].X, y = points[i].Y;
                points[i].X = (float)(x * matrix[0, 0] + y * matrix[1, 0] + matrix[2, 0]);
                points[i].Y = (float)(x * matrix[0, 1] + y * matrix[1, 1] + matrix[2, 1]);
            }
        }

        /// <summary>
        /// Same mapping as the PointF overload, kept in double without rounding to float.
        /// </summary>
        public void TransformPoints(PointD[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                double x = points[i].X, y = points[i].Y;
                points[i].X = x * matrix[0, 0] + y * matrix[1, 0] + matrix[2, 0];
                points[i].Y = x * matrix[0, 1] + y * matrix[1, 1] + matrix[2, 1];
            }
        }
        #endregion

        #region Static Members
        /// <summary>
        /// A dimension of zero or less throws through the constructor.
        /// </summary>
        public static QMatrix Identity(int dimension)
        {
            QMatrix identity = new QMatrix(dimension);
            for (int i = 0; i < dimension; i++)
            {
                identity[i, i] = 1;
            }
            return identity;
        }
        #endregion
    }

}

/*
 * Represents a named point in three-dimensional space with an optional identifier. The constructor
 * rejects a null or blank name. Equality, hashing and the text form are all built from the name,
 * identifier and coordinates.
 */
using System;
using System.Collections.Generic;

namespace SAF
{
    public class Node : IEquatable<Node>
    {
        public string Id { get; set; } = "";
        public Node(string name, double x, double y, double z)
        {
            if (name == null)
            {
                throw new ArgumentNullException("Name of node cannot be null");
            }
            // Runs after the null check, so only empty or whitespace names reach it.
            if(string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("Name of node cannot empty or whitespace.");
            }
            Name = name;
            X = x;
            Y = y;
            Z = z;
        }

        public string Name { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public override bool Equals(object obj)
        {
            return Equals(obj as Node);
        }

        public bool Equals(Node other)
        {
            // Coordinates compare exactly and Id takes part, so two nodes with the same name and
            // position but different Id values are unequal.
            return other != null &&
                   Id == other.Id &&
                   Name == other.Name &&
                   X == other.X &&
                   Y == other.Y &&
                   Z == other.Z;
        }

        public override int GetHashCode()
        {
            // Every input is settable, so a node changed while it sits in a hash-based collection
            // is afterwards looked up under a different code.
            int hashCode = 591858286;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + X.GetHashCode();
            hashCode = hashCode * -1521134295 + Y.GetHashCode();
            hashCode = hashCode * -1521134295 + Z.GetHashCode();
            return hashCode;
        }

        public static bool operator ==(Node left, Node right)
        {
            return EqualityComparer<Node>.Default.Equals(left, right);
        }

        public static bool operator !=(Node left, Node right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            // Example: Node("N1", 1, 2, 0) gives "N1:( 1 | 2 | 0 )"; non-integer coordinates are
            // formatted with the current culture's number format.
            return $"{Name}:( {X} | {Y} | {Z} )";
        }
    }
}

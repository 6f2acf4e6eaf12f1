#!/bin/sh
# Builds the stand-ins for the native libraries (see each .c file's top) into stubs/native/lib/,
# which the program project copies next to ZALRINIX.exe.
set -e
cd "$(dirname "$0")"
mkdir -p lib
gcc -shared -fPIC -O2 -o lib/libEasyFEMHelper.so EasyFEMHelper.c
gcc -shared -fPIC -O2 -o lib/libMeshHelper.so cm_mesher.c
gcc -shared -fPIC -O2 -o lib/libcm2quad.so cm_mesher.c
gcc -shared -fPIC -O2 -o lib/libbubhelp.so bubhelp.c

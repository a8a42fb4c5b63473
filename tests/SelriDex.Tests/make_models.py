#!/usr/bin/python3
"""Makes the two tiny detection models the tests use, with the input and output shapes that
PoseModel and ObjectModel read. Their outputs are computed from the picture: the 64x64 input is
averaged over a 4x4 grid of 16-pixel cells, and each cell is one candidate.
  person (pose model):  score = R - G - B  (a red cell is a seated person)
  cup (object class 41):       G - R - B;  backpack (class 24): B - R - G
Boxes are 48 px squares centred on the cell, so two neighbouring cells overlap with IoU 0.5.
Usage: make_models.py <models dir>"""
import os, sys
import numpy as np
from onnx import TensorProto, helper, save

CELLS, SIZE = 4, 64
STEP = SIZE // CELLS

def model(rows, weights, extra_pos):
    n = CELLS * CELLS
    w = np.zeros((rows, 3, 1, 1), np.float32)
    for row, rgb in weights.items():
        w[row, :, 0, 0] = rgb
    pos = np.zeros((1, rows, n), np.float32)
    for i in range(n):
        cx, cy = (i % CELLS) * STEP + STEP / 2, (i // CELLS) * STEP + STEP / 2
        pos[0, 0:4, i] = [cx, cy, 48, 48]
        for row, (dx, dy) in extra_pos.items():
            pos[0, row, i], pos[0, row + 1, i] = cx + dx, cy + dy
    init = [helper.make_tensor("w", TensorProto.FLOAT, w.shape, w.flatten()),
            helper.make_tensor("b", TensorProto.FLOAT, [rows], np.zeros(rows, np.float32)),
            helper.make_tensor("shape", TensorProto.INT64, [3], [1, rows, n]),
            helper.make_tensor("pos", TensorProto.FLOAT, pos.shape, pos.flatten())]
    nodes = [helper.make_node("AveragePool", ["images"], ["cells"], kernel_shape=[STEP, STEP], strides=[STEP, STEP]),
             helper.make_node("Conv", ["cells", "w", "b"], ["mix"]),
             helper.make_node("Reshape", ["mix", "shape"], ["flat"]),
             helper.make_node("Add", ["flat", "pos"], ["output0"])]
    graph = helper.make_graph(nodes, "tiny", [helper.make_tensor_value_info("images", TensorProto.FLOAT, [1, 3, SIZE, SIZE])],
                              [helper.make_tensor_value_info("output0", TensorProto.FLOAT, [1, rows, n])], init)
    m = helper.make_model(graph, opset_imports=[helper.make_opsetid("", 13)])
    m.ir_version = 7
    return m

red, green, blue = [1, -1, -1], [-1, 1, -1], [-1, -1, 1]
# 17 keypoints: shoulders above the hips and knees level with them, so the person sits; the
# wrists (9, 10) reach forward; every keypoint is as sure as the person.
points = {5: (-4, -12), 6: (4, -12), 9: (-10, -4), 10: (10, -4), 11: (-4, 0), 12: (4, 0),
          13: (-6, 1), 14: (6, 1), 15: (-6, 2), 16: (6, 2)}
pose_pos = {5 + 3 * k: points.get(k, (0, -14)) for k in range(17)}
pose_w = {4: red, **{7 + 3 * k: red for k in range(17)}}
os.makedirs(sys.argv[1], exist_ok=True)
save(model(56, pose_w, pose_pos), os.path.join(sys.argv[1], "yolo11n-pose.onnx"))
save(model(84, {4 + 41: green, 4 + 24: blue}, {}), os.path.join(sys.argv[1], "yolo11n.onnx"))
